/*
 * Holds a 2-byte destination ID and a variable-length list of data bytes, and converts them to and
 * from a binary stream. The list is written after a one-byte count. Pack writes DestID, then
 * DataCount, then each byte. Unpack reads the same three parts in the same order and refills the
 * existing list. GetByteLength adds up the same sizes that Pack writes. Setters raise
 * PropertyChanged only when the value actually changes.
 */
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetIpv4DhcpOption82DataForDestinationResponseBase : PackableNotifyBase, System.IEquatable<GetIpv4DhcpOption82DataForDestinationResponseBase>
	{

		public GetIpv4DhcpOption82DataForDestinationResponseBase()
		{
			destID = 0;
			// The list is created here with its default bounds, and the Data setter later requires
			// any replacement list to have these same bounds.
			data = new BoundedList<byte>();
		}

		public GetIpv4DhcpOption82DataForDestinationResponseBase(ushort destID, System.Collections.Generic.IEnumerable<byte> data) : this()
		{
			DestID = destID;
			// The bytes are appended to the empty list from the default constructor, so the result
			// holds exactly the given bytes in order.
			Data.AddRange(data);
		}

		public GetIpv4DhcpOption82DataForDestinationResponseBase(ushort destID, params byte[] data) : this()
		{
			DestID = destID;
			Data.AddRange(data);
		}

        private ushort destID;
        public ushort DestID
        {
            get { return destID; }
            set
            {
                // Setting the current value returns early, so no PropertyChanged event is raised
                // for a no-op assignment.
                if (value == DestID)
                    return;
                destID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DestID"));                
            }
        }

		public byte DataCount
		{
			get
			{
				// The count must fit in a byte: more than 255 entries throws OverflowException
				// rather than wrapping.
				return checked((byte)Data.Count);
			}
		}

        private BoundedList<byte> data;
		public BoundedList<byte> Data
		{
			get { return data; }
			set
			{
				// A replacement list must be non-null and have the same MinimumEntries and
				// MaximumEntries as the current one, so the bounds set in the constructor are
				// kept.
				if(object.ReferenceEquals(value, Data))
					return;
				if(value == null)
					throw new System.ArgumentNullException();
				if(value.MinimumEntries != data.MinimumEntries ||
					value.MaximumEntries != data.MaximumEntries)
					throw new System.ArgumentException(
						"MinimumEntries and MaximumEntries must match current value");
				data = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Data"));
			}
		}

		#region IEquatable<GetIpv4DhcpOption82DataForDestinationResponseBase> Members

		public bool Equals(GetIpv4DhcpOption82DataForDestinationResponseBase other)
		{
			if(object.ReferenceEquals(other, null))
				return false;
			return
				DestID.Equals(other.DestID) &&
				Data.EntriesEqual(other.Data);
		}

		#endregion

		#region IPackable Members

		/// <summary>
		/// Wire layout: DestID as 2 bytes, the count as 1 byte, then one byte per entry. If there
		/// are more than 255 entries, DataCount throws before any data byte is written.
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			writer.Write(DestID);
			writer.Write(DataCount);
			for(int i = 0; i < Data.Count; ++i)
				writer.Write(Data[i]);
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{

			// 0: DestID
			try { DestID = reader.ReadUInt16(); }
			catch(System.Exception) { throw new MessageUnpackException("DestID"); }

			// 0: DataCount
			byte dataCount = 0;
			// If this read fails, the exception is reported as a MessageUnpackException for
			// "DataCount", so the caller can tell which field was cut short.
			try { dataCount = reader.ReadByte(); }
			catch(System.Exception) { throw new MessageUnpackException("DataCount"); }

			// 0: Data
			try
			{
				// The old contents are cleared first so the list ends up with exactly dataCount
				// entries. If the stream ends partway, the list keeps the entries read so far and
				// a "Data" unpack exception is thrown.
				Data.Clear();				
				while (Data.Count < dataCount)
				{
					byte data_Item = reader.ReadByte();
					Data.Add(data_Item);
				}
			}
			catch(System.Exception) { throw new MessageUnpackException("Data"); }

		}

		#endregion

		#region IHasByteLength Members

		/// <summary>
		/// Mirrors Pack. For example, 3 data bytes gives 2 + 1 + 3 = 6 bytes.
		/// </summary>
		public virtual int GetByteLength()
		{
			int result = 0;
			result += 2; // destID
            result += 1; // dataCount
            result += Data.Count; // data
			return result;
		}

		#endregion
	}
}
