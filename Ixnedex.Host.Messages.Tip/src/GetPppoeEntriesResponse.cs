/*
 * Holds the reply to the PPPoE entries query: a destination ID plus a bounded list of
 * DestPppoeEntry records. Pack writes DestID, then a 16-bit entry count, then each entry in order.
 * Unpack reads the same layout back, and GetByteLength sums the same pieces. The list's minimum
 * and maximum bounds are fixed by the constructor, because the Entries setter only accepts lists
 * with matching bounds.
 */
using System;
using System.Drawing.Design;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetPppoeEntriesResponse : PackableBase, IMessageResponse, IMessagePart, ICloneable, IEquatable<GetPppoeEntriesResponse>
    {
        ushort IMessagePart.MessageID { get { return 0x200; } }
        public GetPppoeEntriesResponse()
        {
            destID = 0;
            entries = new BoundedList<DestPppoeEntry>();
        }

        ushort destID;

        public ushort DestID
        {
            get { return destID; }
            set { destID = value; }
        }

        /// <summary>
        /// The count is narrowed to 16 bits, the width of the count field that Pack writes.
        /// </summary>
        public UInt16 EntriesCount
        {
            get
            {
                return (UInt16)Entries.Count;
            }
        }

        BoundedList<DestPppoeEntry> entries;

        public BoundedList<DestPppoeEntry> Entries
        {
            get { return entries; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // Keeps the bounds chosen at construction, since a replacement list with different
                // limits throws. Clone therefore depends on Entries.Clone() keeping the same
                // bounds, because its result passes through this setter.
                if (value.MinimumEntries != entries.MinimumEntries || value.MaximumEntries != entries.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                entries = value;
            }
        }

        public bool Equals(GetPppoeEntriesResponse other)
        {
            if (other == null)
                return false;

            return DestID.Equals(other.DestID)
            && Entries.EntriesEqual(other.Entries);
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write(DestID);
            writer.Write(EntriesCount);
            for (int i = 0; i < Entries.Count; i++)
            {
                Entries[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            DestID = reader.ReadUInt16();
            ushort count_Entries = reader.ReadUInt16();
            // Existing entries are discarded before reading, so the loop runs until exactly
            // count_Entries new entries have been added; a count of zero leaves the list empty.
            Entries.Clear();
            while (Entries.Count < count_Entries)
            {
                DestPppoeEntry value = new DestPppoeEntry();
                value.Unpack(reader);
                Entries.Add(value);
            }
        }

        /// <summary>
        /// Example: two entries of 6 bytes each give 2 + 2 + 6 + 6 = 16.
        /// </summary>
        public int GetByteLength()
        {
            int len = 0;
            len += 2;
            len += 2;
            for (int i = 0; i < Entries.Count; i++)
            {
                len += Entries[i].GetByteLength();
            }
            return len;
        }

        public GetPppoeEntriesResponse Clone()
        {
            GetPppoeEntriesResponse clone = new GetPppoeEntriesResponse();
            clone.DestID = DestID;
            clone.Entries = Entries.Clone();

            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        /// <summary>
        /// Builds an AddPppoeEntriesRequest with the same DestID and a cloned list rather than the
        /// same list instance.
        /// </summary>
        public AddPppoeEntriesRequest ToAddRequest()
        {
            AddPppoeEntriesRequest request = new AddPppoeEntriesRequest();
            request.DestID = DestID;
            request.Entries = Entries.Clone();
            return request;
        }
    }
}
