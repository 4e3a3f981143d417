/*
 * Holds the reply to message 347: the echoed path endpoint ID and a list of 32-bit per-FIFO
 * values, with the list length exposed as a derived count. Pack and Unpack write and read the
 * fields in one order: ID, count, then the entries. GetByteLength computes the size of that same
 * layout.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Get IPMC bandwidth in use on a path endpoint
	/// </summary>
	public class GetOltIpmcBandwidthInUseResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetOltIpmcBandwidthInUseResponse>
	{
		public GetOltIpmcBandwidthInUseResponse()
		{
			pathEndpointID = default(UInt16);
			perFifo = new BoundedList<UInt32>();
		}


		#region Public Properties
		private UInt16 pathEndpointID;
		/// <summary>
		/// IPMC path endpoint ID
		/// </summary>
		public UInt16 PathEndpointID
		{
			get { return pathEndpointID; }
			set
			{
				if (value == PathEndpointID) { return; }
				
				pathEndpointID = value;

				OnPropertyChanged(new PropertyChangedEventArgs("PathEndpointID"));
			}
		}
		/// <summary>
		/// Number of elements in Per Fifo
		/// </summary>
		public UInt16 PerFifoCount
		{
			// The count is derived from the list, so it cannot drift from the entries, and there
			// is no setter.
			get { return (UInt16)PerFifo.Count; }
		}

		private BoundedList<UInt32> perFifo;
		/// <summary>
		/// IGMP bandwidth in use (per IGMP FIFO)
		/// </summary>
		public BoundedList<UInt32> PerFifo
		{
			get { return perFifo; }
			set
			{
				if (ReferenceEquals(value, PerFifo)) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				// A replacement list must carry the same entry bounds as the current one, so the
				// bounds of the list built in the constructor stay fixed for this object.
				if (value.MinimumEntries != perFifo.MinimumEntries || value.MaximumEntries != perFifo.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
				
				perFifo = value;

				OnPropertyChanged(new PropertyChangedEventArgs("PerFifo"));
			}
		}
		#endregion Public Properties
		#region IMessagePart Implementation

		UInt16 IMessagePart.MessageID
		{
			get { return 347; }
		}

		#endregion IMessagePart Implementation


		public bool Equals(GetOltIpmcBandwidthInUseResponse other)
		{
			if (ReferenceEquals(null, other)) { return false; }

			// Lists are compared by entries through EntriesEqual, so two responses with equal
			// values held in separate lists are equal.
			return
				PathEndpointID.Equals(other.PathEndpointID) &&
				PerFifo.EntriesEqual(other.PerFifo);
		}

		#region IMessagePart Implementation

		public override void Pack(BinaryWriter writer)
		{
			writer.Write(PathEndpointID);
			writer.Write(PerFifoCount);
			for (int i = 0; i < PerFifo.Count; i++)
			{
				writer.Write(PerFifo[i]);
			}
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				PathEndpointID = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("PathEndpointID");
			}
			UInt16 perFifoCount = 0;
			try
			{
				perFifoCount = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("PerFifoCount");
			}

			try
			{
				// Clearing first lets the loop count up to the wire count, and the list is
				// refilled in place rather than replaced, so its bounds are kept. Any failure
				// while reading or adding, such as the stream ending early, is reported as
				// PerFifo.
				PerFifo.Clear();
				while (PerFifo.Count < perFifoCount)
				{
					UInt32 unpacked = reader.ReadUInt32();

					PerFifo.Add(unpacked);
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("PerFifo");
			}
		}

		#endregion IMessagePart Implementation

		#region IHasByteLength Members

		public virtual int GetByteLength()
		{
			int length = 0;

			length += 2; // PathEndpointID
			length += 2; // PerFifoCount
			// For example, three entries give 2 + 2 + 4 * 3 = 16 bytes.
			length += 4 * PerFifo.Count;

			return length;
		}

		#endregion IHasByteLength Members

		public GetOltIpmcBandwidthInUseResponse Clone()
		{
			GetOltIpmcBandwidthInUseResponse result = new GetOltIpmcBandwidthInUseResponse();
			result.PathEndpointID = this.PathEndpointID;
			result.PerFifo = this.PerFifo.Clone();
			return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
