using System;
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// Utility class for GetAllIpv4Bindings message
	/// </summary>
	public class AllIpv4BindingsUtil : PackableNotifyBase, ICloneable, IEquatable<AllIpv4BindingsUtil>
	{

		#region Private Variables

		private OltCommunication olt;
		private BoundedList<IPv4DhcpDynamicDestBinding> bindings;

		#endregion

		/// <summary>
		/// Get All Ipv4 Bindings Utility Class Constructor
		/// </summary>
		/// <param name="olt">Olt Communication utility</param>
		public AllIpv4BindingsUtil(OltCommunication olt)
		{
			// The connection may be null here; sending then depends on what OltCommunication does
			// with a null instance, so ReInitializeOltConnection must be called before Get or Add.
			ReInitializeOltConnection(olt);
			
			this.bindings = new BoundedList<IPv4DhcpDynamicDestBinding>();
		}
		public AllIpv4BindingsUtil() : this((OltCommunication)null)
		{
		}

		#region Public Fields

		/// <summary>
		/// Derived from the list, not stored; the cast to ushort wraps silently if the list ever
		/// holds more than 65535 entries, which would make the packed count disagree with the
		/// entries written.
		/// </summary>
		public ushort BindingsCount 
		{
			get 
			{
				return (ushort) Bindings.Count;
			}
		}

		public BoundedList<IPv4DhcpDynamicDestBinding> Bindings
		{
			get
			{
				return this.bindings;
			}
			set
			{
				// Assigning the same instance is a no-op and raises no PropertyChanged event.
				if (object.ReferenceEquals(value, Bindings))
				{
					return;
				}
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// A replacement list must carry the same entry bounds as the current one, so
				// bounds set at construction stay fixed for the life of the object.
				if (value.MinimumEntries != this.bindings.MinimumEntries || value.MaximumEntries != this.bindings.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

				this.bindings = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Bindings"));
			}
		}
		#endregion
		#region OLT Interaction

		/// <summary>
		/// Change the Olt Communication utility used.
		/// </summary>
		/// <param name="olt">olt to change too</param>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// Gets the AllIpv4Bindings structure from the OLT. Throws type specific errors on failure, use TryGet if working
		/// on a thread is a concern.
		/// </summary>
		public void Get()
		{
			this.TryGet().ThrowErrorExceptions();
		}

        /// <summary>
		/// Tries to get the AllIpv4Bindings structure from the OLT. Use this function if you are working on a thread.
		/// </summary>
		/// <returns>SendReponse object for accessing errors and data</returns>
		public GetAllIpv4BindingsRequest.SendResult TryGet()
		{
			GetAllIpv4BindingsRequest msg = new GetAllIpv4BindingsRequest();
			// TrySend does not throw on failure; callers inspect the returned result.
			GetAllIpv4BindingsRequest.SendResult result = msg.TrySend(olt);

			// Bindings are replaced only on success, so a failed request leaves the previous
			// contents intact.
			if (result.IsSuccess)
			{
				// This goes through the setter, so it throws if the response list has different
				// entry bounds than this object's list.
				this.Bindings = result.Response.Bindings;
			}

			return result;
		}

		/// <summary>
		/// Adds the AllIpv4Bindings structure contained in this class to the OLT. Throws type specific errors on failure, use TryAdd if working
		/// on a thread is a concern.
		/// </summary>
		public void Add()
		{
			this.TryAdd().ThrowErrorExceptions();
		}

        /// <summary>
		/// Tries to Add the AllIpv4Bindings structure contained in this class to the OLT. Use this function if you are working on a thread.
		/// </summary>
		/// <returns>SendReponse object for accessing errors and data</returns>
		public AddIpv4BindingsRequest.SendResult TryAdd()
		{
			AddIpv4BindingsRequest msg = new AddIpv4BindingsRequest();
			// The list is shared by reference with the request, not copied.
			msg.Bindings = this.Bindings;
			AddIpv4BindingsRequest.SendResult result = msg.TrySend(olt);

			return result;
		}

		#endregion // OLT Interaction

		#region Clone & Compare

		/// <summary>
		/// Clone method for class
		/// </summary>
		/// <returns>Clone of this class</returns>
		public AllIpv4BindingsUtil Clone()
		{
			AllIpv4BindingsUtil clone = new AllIpv4BindingsUtil(this.olt);
            
			// The clone gets its own list so edits to one do not show in the other; the connection
			// object itself is shared.
			clone.Bindings = this.Bindings.Clone();		
	        
			return clone;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		#region IEquatable Methods

		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		/// <param name="other">The object to compare with the current object.</param>
		public bool Equals(AllIpv4BindingsUtil other)
		{
			if (other == null)
			{
				return false;
			}

			// Only the entries are compared; the connection used is ignored.
			return this.Bindings.EntriesEqual(other.Bindings);
		}

		#endregion // IEquatable Methods

		#endregion Clone & Compare

		#region Pack and Unpack
		/// <summary>
		/// Packs all the data contained in this object for transmission to
		/// the master or slave.
		/// </summary>
		/// <param name="writer">Stream to pack data into</param>
		public override void Pack(BinaryWriter writer)
		{
			// Wire format is a 16-bit entry count followed by each binding; with 3 bindings the
			// count field is written as 3 before the three packed structures.
			writer.Write(BindingsCount);
			for (int i0 = 0; i0 < Bindings.Count; ++i0)
			{
				Bindings[i0].Pack(writer);
			}
		}

		/// <summary>
		/// Unpacks data that was retrieved from the master or slave and
		/// stores it in this object.
		/// </summary>
		/// <param name="reader">Stream to pull data from</param>
		public override void Unpack(BinaryReader reader)
		{
			ushort _bindingsCount = 0;
			try
			{
				_bindingsCount = reader.ReadUInt16();
			}
			catch (Exception)
			{
			throw new MessageUnpackException("BindingsCount");
			}
			try
			{
				// The list is cleared before reading, so a failure partway leaves it holding only
				// the entries read so far.
				Bindings.Clear();
				// Reads exactly the announced number of bindings; a count of zero leaves the list
				// empty.
				while (Bindings.Count < _bindingsCount)
				{
				  IPv4DhcpDynamicDestBinding _bindings = new IPv4DhcpDynamicDestBinding();
				  _bindings.Unpack(reader);
				  Bindings.Add(_bindings);
				}
			}
			catch (MessageUnpackException e)
			{
				// Wraps the inner failure path under "Bindings" so the error shows where in the
				// message decoding stopped.
				throw new MessageUnpackException("Bindings",e.FailurePath);
			}
		}

        #endregion //Pack and Unpack

	}
}
