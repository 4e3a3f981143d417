using OltCommunicationLib;
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Reply to GetIpv6StaticBindingsRequest: the echoed DestID, a 2-byte entry count, then each
    /// entry in order.
    /// </summary>
    public sealed class GetIpv6StaticBindingsResponse : PackableBase, IMessageResponse, IEquatable<GetIpv6StaticBindingsResponse>
    {
        ushort IMessagePart.MessageID { get { return 0x01E5; } }

        /// <summary>
        /// Destination ID
        /// </summary>
        private UInt16 destID;
        
        /// <summary>
        /// IPv6 static binding entries
        /// </summary>
        private BoundedList<IPv6StaticBindingEntry> entries;
        
        /// <summary>
        /// Initialize GetIpv6StaticBindingsResponse to default values
        /// </summary>
        public GetIpv6StaticBindingsResponse()
        {
            this.destID = 0;
            this.entries = new BoundedList<IPv6StaticBindingEntry>();
        }

        /// <summary>
        /// Destination ID
        /// </summary>
        public UInt16 DestID { get { return destID; } set { destID = value; } }

        /// <summary>
        /// Derived from the list and never stored, so it cannot disagree with the entries. The cast
        /// keeps only the low 16 bits of a larger count.
        /// </summary>
        public UInt16 EntriesCount { get { return (UInt16)Entries.Count; } }

        /// <summary>
        /// IPv6 static binding entries
        /// </summary>
        public BoundedList<IPv6StaticBindingEntry> Entries { get { return entries; } set { 
            // A replacement list must have the same minimum and maximum bounds as the current one.
            // This keeps the limits fixed when a caller or Clone swaps the list.
            if(value == null) throw new ArgumentNullException();
            if(value.MinimumEntries != this.entries.MinimumEntries ||
               value.MaximumEntries != this.entries.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
            entries = value; } }

        /// <summary>
        /// Tests for equality with given object
        /// </summary>
        /// <param name="other">GetIpv6StaticBindingsResponse to compare against</param>
        /// <returns>true if equal, false otherwise</returns>
        public bool Equals(GetIpv6StaticBindingsResponse other)
        {
            if (other == null)
                return false;

            // EntriesEqual compares the contents of the two lists, not whether they are the same
            // list object.
            return (this.DestID.Equals(other.DestID) &&
                    this.Entries.EntriesEqual(other.Entries));
        }

        /// <summary>
        /// Write current GetIpv6StaticBindingsResponse to a byte writer
        /// </summary>
        /// <param name="writer">Byte writer to write to</param>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(DestID); // DestID 
            // The count is written as the list's own size, so it always agrees with the number of
            // entries packed after it.
            writer.Write((UInt16)this.Entries.Count); // Entries Count
            for(int _idx = 0; _idx < this.Entries.Count; _idx++)
                ((IBytePackable)this.Entries[_idx]).Pack(writer); // Entries
        }

        /// <summary>
        /// Loads current GetIpv6StaticBindingsResponse from a byte reader
        /// </summary>
        /// <param name="reader">Byte reader to read from</param>
        public override void Unpack(BinaryReader reader)
        {
            this.DestID = reader.ReadUInt16(); // DestID 
            // The count prefix decides how many entries follow; zero leaves Entries empty.
            UInt16 EntriesCount = reader.ReadUInt16(); // lengthIndicator for Entries
            // The list is cleared first so that unpacking into a reused object replaces the old
            // entries instead of adding to them.
            Entries.Clear();
            // Each entry is read in full before the next one, in wire order. Input shorter than
            // the count says ends in an exception from the reader.
            while(Entries.Count < EntriesCount)
            {
                IPv6StaticBindingEntry item = new IPv6StaticBindingEntry();
                ((IBytePackable)item).Unpack(reader);
                Entries.Add(item);
            }
        }

        /// <summary>
        /// Calculates and returns the byte length needed for current GetIpv6StaticBindingsResponse
        /// </summary>
        /// <returns>Byte length needed for current GetIpv6StaticBindingsResponse</returns>
        public int GetByteLength()
        {
            int length = 0;

            length += 2; // DestID
            // Example: with 3 entries of 20 bytes each, the length is 2 + 2 + 60 = 64.
            length += 2; // Entries Count
            for(int _idx = 0; _idx < this.Entries.Count; _idx++)
                length += Entries[_idx].GetByteLength(); // Entries

            return length;
        }

        /// <summary>
        /// Creates a deep copy of current GetIpv6StaticBindingsResponse
        /// </summary>
        /// <returns>Copy of current GetIpv6StaticBindingsResponse</returns>
        public GetIpv6StaticBindingsResponse Clone()
        {
            GetIpv6StaticBindingsResponse clone = new GetIpv6StaticBindingsResponse();
            clone.DestID = this.DestID;
            // This goes through the Entries setter, so the cloned list must keep the same bounds
            // as the default list in the new object.
            clone.Entries = this.Entries.Clone();
            return clone;
        }

        /// <summary>
        /// Creates a deep copy of current object
        /// </summary>
        /// <returns>Copy of current object</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
