using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using System.ComponentModel;
using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// GetDestinationStaticEntries utility channel.
	/// </summary>
	/// <remarks>
	/// Utility class for populating and updating get destination static entries
	/// on the TK3723.
	/// </remarks>
	public class GetDestinationStaticEntriesUtil : PackableNotifyBase, ICloneable, IEquatable<GetDestinationStaticEntriesUtil>
	{
		#region Member fields

		/// <summary>
		/// Null until a connection is supplied; TryGet passes this field straight to TrySend.
		/// </summary>
		private OltCommunication olt;

		private ushort destID;
		private BoundedList<MacAddress> macs;

		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new GetDestinationStaticEntriesUtil instance.
		/// </summary>
		/// <remarks>
		/// Sets all values to defaults.
		/// </remarks>
		public GetDestinationStaticEntriesUtil(OltCommunication olt)
		{
			// Only the connection is stored; no request is sent while constructing.
			ReInitializeOltConnection(olt);

			destID = (ushort)0;
			// The default list's limits become the ones every later Macs assignment must match.
			macs = new BoundedList<MacAddress>();
		}
		/// <summary>
		/// Initializes a new GetDestinationStaticEntriesUtil instance.
		/// </summary>
		/// <remarks>
		/// Sets all values to defaults.
		/// </remarks>
		public GetDestinationStaticEntriesUtil()
			: this(null)
		{ }

		#endregion
		#region Message Fields

		/// <summary>
		/// Target destination ID
		/// </summary>
		public ushort DestID
		{
			get
			{
				return destID;
			}
			set
			{
				if (value == DestID)
				{
					return;
				}

				destID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
			}
		}

		/// <summary>
		/// Number of entries in Macs.
		/// </summary>
		public ushort MacsCount
		{
			get
			{
				return (ushort)Macs.Count;
			}
		}
		/// <summary>
		/// Learned MAC addresses
		/// </summary>
		public BoundedList<MacAddress> Macs
		{
			get
			{
				return macs;
			}
			set
			{
				if (value == Macs)
				{
					return;
				}
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// This must be the same rule as in the response class, since TryGet assigns the
				// response's list here.
				if (value.MinimumEntries != macs.MinimumEntries || value.MaximumEntries != macs.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

				macs = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Macs"));
			}
		}

		#endregion

		#region Communication

		/// <summary>
		/// Changes the OltCommunication instance being used to communicate with the OLT.
		/// </summary>
		/// <param name="olt"></param>
		/// <remarks>This allows a single util to communicate with multiple OLTs.</remarks>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// Retrieves the current value of the parameter from the OLT.
		/// </summary>
		/// <exception cref="OltCommunicationLib.ResponseTimeoutException">
		/// A response to the request was not received in the timeout period.
		/// </exception>
		/// <exception cref="Ixnedex.Host.MessageFramework.ResponseFormatException">
		/// A response was received in the correct format for the request type, but the
		/// response is not a correct response to the request.
		/// </exception>
		/// <exception cref="OltCommunicationLib.CommunicationException">
		/// The request could not be sent, or the response could not be received, for
		/// reasons due to the communication channel rather than the contents of the message.
		/// </exception>
		/// <exception cref="OltCommunicationLib.NoCommunicationException">
		/// The host software is currently communicating with the OLT through a non-Ethernet
		/// channel, and the request must be sent via Ethernet.
		/// </exception>
		/// <exception cref="OltSendErrorException">
		/// A response was received, but the request was not successful.
		/// </exception>
		public void Get()
		{
			GetDestinationStaticEntriesRequest.SendResult result = TryGet();
			result.ThrowErrorExceptions();
		}

		/// <summary>
		/// Retrieves the current value of the parameter from the OLT.
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// Does not throw exceptions for errors reported in return values. 
		/// </remarks>
		public GetDestinationStaticEntriesRequest.SendResult TryGet()
		{
			GetDestinationStaticEntriesRequest request = new GetDestinationStaticEntriesRequest();
			request.DestID = this.DestID;
			// Only DestID is sent. A failed result leaves DestID and Macs unchanged.
			GetDestinationStaticEntriesRequest.SendResult result = request.TrySend(olt);

			if (result.IsSuccess)
			{
				this.DestID = result.Response.DestID;
				// This takes the response's own list instance rather than a copy, so later changes
				// to either show in both.
				this.Macs = result.Response.Macs;
			}

			return result;
		}

		#endregion


		#region ICloneable Members

		/// <summary>
		/// Returns a deep copy of the GetDestinationStaticEntriesUtil instance.
		/// </summary>
		/// <returns></returns>
		public GetDestinationStaticEntriesUtil Clone()
		{
			GetDestinationStaticEntriesUtil copy = new GetDestinationStaticEntriesUtil(this.olt);

			copy.DestID = this.DestID;
			// The list is cloned so the copy and this instance do not share MAC entries.
			copy.Macs = this.Macs.Clone();

			return copy;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		#region IEquatable<GetDestinationStaticEntriesUtil> Members

		/// <summary>
		/// Returns whether this instance is equal to another.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public bool Equals(GetDestinationStaticEntriesUtil other)
		{
			if (other == null)
			{
				return false;
			}
			// The connection is not compared, only DestID and the MAC entries.
			if (this.DestID.Equals(other.DestID))
				if (this.Macs.EntriesEqual(other.Macs))
					return true;

			return false;
		}
		#endregion

		#region PackableNotifyBase Members

		/// <summary>
		/// Serializes to the given writer.
		/// </summary>
		/// <param name="writer"></param>
		public override void Pack(BinaryWriter writer)
		{
			// This uses the same layout as GetDestinationStaticEntriesResponse.Pack, so the two
			// can be read interchangeably.
			writer.Write(DestID);
			writer.Write(MacsCount);
			for (int __i = 0; __i < Macs.Count; ++__i)
			{
				Macs[__i].Pack(writer);
			}
		}

		/// <summary>
		/// Deserializes from the given reader.
		/// </summary>
		/// <param name="reader"></param>
		public override void Unpack(BinaryReader reader)
		{
			try { DestID = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("DestID"); }

			ushort __macsCount = 0;
			try { __macsCount = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("MacsCount"); }
			try
			{
				// Entries from an earlier Unpack are removed before new ones are read.
				Macs.Clear();
				// The loop stops once the list holds the count that was read; a count of zero
				// reads no MACs.
				while (Macs.Count < __macsCount)
				{
					MacAddress __item = new MacAddress();
					__item.Unpack(reader);
					Macs.Add(__item);
				}
			}
			catch (Exception) { throw new MessageUnpackException("Macs"); }
		}
		#endregion
	}
}
