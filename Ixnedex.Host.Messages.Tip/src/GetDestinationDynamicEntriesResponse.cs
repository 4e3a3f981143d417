/*
 * Holds the reply to the get-dynamic-entries request: the echoed destination ID and a bounded list
 * of learned MAC addresses. On the wire it is DestID, then a 16-bit count taken from the list,
 * then each address packed in turn. Unpack reads the same sequence and rebuilds the list.
 * GetByteLength, Equals and Clone cover the same two fields.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get dynamic entries per destination
    /// </summary>
    public sealed class GetDestinationDynamicEntriesResponse : PackableBase, IMessageResponse, IEquatable<GetDestinationDynamicEntriesResponse>, ICloneable
    {
        private ushort destID;
        /// <summary>
        /// Starts as an empty bounded list. Its minimum and maximum entry counts fix the bounds
        /// that any replacement list must share.
        /// </summary>
        private BoundedList<MacAddress> macs;

        public GetDestinationDynamicEntriesResponse()
            : base()
        {
                    destID = 0;
                    macs = new BoundedList<MacAddress>();
        }

        /// <summary>
        /// Target destination ID
        /// </summary>
        public ushort DestID
        {
            get { return this.destID; }
            set { this.destID = value; }
        }

        /// <summary>
        /// Number of elements in Macs
        /// </summary>
        [PackIgnore]
        public ushort MacsCount
        {
            // Derived from the list on every read. The cast keeps only the low 16 bits of Count.
            get { return (ushort)(Macs.Count); }
        }

        /// <summary>
        /// Learned MAC addresses
        /// </summary>
        public BoundedList<MacAddress> Macs
        {
            get { return this.macs; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                // A replacement list must carry the same bounds as the current one; otherwise
                // ArgumentException is thrown and the old list is kept.
                if (value.MinimumEntries != macs.MinimumEntries || value.MaximumEntries != macs.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.macs = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            get { return 470; }
        }

        public bool Equals(GetDestinationDynamicEntriesResponse other)
        {
            if (other == null)
                return false;

            // The lists are compared with EntriesEqual rather than by reference, so two responses
            // built separately can still be equal.
            return this.DestID == other.DestID && this.Macs.EntriesEqual(other.Macs);
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write(DestID);
            // The count goes out before the addresses, so Unpack knows how many to read.
            writer.Write(MacsCount);
            for (int i = 0; i < Macs.Count; i++)
            {
                Macs[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            DestID = reader.ReadUInt16();
            ushort newMacsCount = reader.ReadUInt16();
            // Clearing first makes a reused object take exactly the unpacked addresses. Example: a
            // count of 2 reads two addresses and leaves Macs.Count at 2.
            Macs.Clear();
            while (Macs.Count < newMacsCount)
            {
                MacAddress tmp = new MacAddress();
                tmp.Unpack(reader);
                Macs.Add(tmp);
            }
        }

        public int GetByteLength()
        {
            int result = 0;
            result += 2;
            result += 2;
            // Counts six bytes per address. Example: three addresses give 2 + 2 + 18 = 22 bytes.
            result += 6 * Macs.Count;
            return result;
        }

        public GetDestinationDynamicEntriesResponse Clone()
        {
            GetDestinationDynamicEntriesResponse result = new GetDestinationDynamicEntriesResponse();
            result.DestID = this.DestID;
            // The list is cloned rather than shared and is assigned through the Macs setter, so
            // its bounds must match the new object's default list.
            result.Macs = this.Macs.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
