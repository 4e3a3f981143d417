using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// Utility class for GetAllDestinations message
	/// </summary>
	public class GetAllDestinationsUtil : PackableNotifyBase, ICloneable, IEquatable<GetAllDestinationsUtil>
	{

		#region Private Variables

		private OltCommunication olt;

		private BoundedList<Structures.DestinationUsage> dests;
		#endregion

		/// <summary>
		/// Get All Destinations Utility Class Constructor
		/// </summary>
		/// <param name="olt">Olt Communication utility</param>
		public GetAllDestinationsUtil(OltCommunication olt)
		{
			// The connection may be null; it must be set before Get is called.
			ReInitializeOltConnection(olt);
			
			this.dests = new BoundedList<Structures.DestinationUsage>();
		}
		public GetAllDestinationsUtil() : this((OltCommunication)null)
		{
		}

		#region Public Fields

		

		/// <summary>
		/// Replacement lists must match the current entry bounds; assigning the same instance does
		/// nothing.
		/// </summary>
		public BoundedList<Structures.DestinationUsage> Dests
		{
			get
			{
				return this.dests;
			}
			set
			{
				if (object.ReferenceEquals(value, Dests))
				{
					return;
				}
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				if (value.MinimumEntries != this.dests.MinimumEntries || value.MaximumEntries != this.dests.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

				this.dests = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Dests"));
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
		/// Gets the GetAllDestinations structure from the OLT. Throws type specific errors on failure, use TryGet if working
		/// on a thread is a concern.
		/// </summary>
		public void Get()
		{
			this.TryGet().ThrowErrorExceptions();
		}

        /// <summary>
		/// Tries to get the GetAllDestinations structure from the OLT. Use this function if you are working on a thread.
		/// </summary>
		/// <returns>SendReponse object for accessing errors and data</returns>
		public GetAllDestinationsRequest.SendResult TryGet()
		{
			GetAllDestinationsRequest msg = new GetAllDestinationsRequest();
			GetAllDestinationsRequest.SendResult result = msg.TrySend(olt);

			// Dests is replaced only on success, so failures keep the earlier list.
			if (result.IsSuccess)
			{
				this.Dests = result.Response.Dests;
			}

			return result;
		}

		#endregion // OLT Interaction

		#region Clone & Compare

		/// <summary>
		/// Clone method for class
		/// </summary>
		/// <returns>Clone of this class</returns>
		public GetAllDestinationsUtil Clone()
		{
			GetAllDestinationsUtil clone = new GetAllDestinationsUtil(this.olt);
            
			// The list is copied; the connection object is shared with the original.
			clone.Dests = this.Dests.Clone();		
	        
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
		public bool Equals(GetAllDestinationsUtil other)
		{
			if (other == null)
			{
				return false;
			}

			// Equality looks only at the entries, not at the connection.
			return this.Dests.EntriesEqual(other.Dests);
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
			// Same format as GetAllDestinationsResponse: entries back to back with no count.
			for (int i0 = 0; i0 < Dests.Count; ++i0)
			{
				Dests[i0].Pack(writer);
			}
		}

		/// <summary>
		/// Unpacks data that was retrieved from the master or slave and
		/// stores it in this object.
		/// </summary>
		/// <param name="reader">Stream to pull data from</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				Dests.Clear();
				// Consumes every remaining byte of the stream as entries, so the stream must end
				// where this list ends.
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
				  Structures.DestinationUsage _dests = new Structures.DestinationUsage();
				  _dests.Unpack(reader);
				  Dests.Add(_dests);
				}
			}
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("Dests",e.FailurePath);
			}
		}

        #endregion //Pack and Unpack

	}
}
