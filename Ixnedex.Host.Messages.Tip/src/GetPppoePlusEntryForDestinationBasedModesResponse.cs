/*
 * Holds the reply to message 514, a destination ID plus a list of PPPoE+ tag bytes. It writes and
 * reads them on a little-endian byte stream as DestID, one count byte, then the bytes. The set
 * request has the same fields, and ToSetRequest copies them across so a reply can be sent back as
 * message 515.
 */
using System;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Manage destination-based PPPoE+ entries
    /// </summary>
    public sealed class GetPppoePlusEntryForDestinationBasedModesResponse : PackableBase, IMessageResponse, IEquatable<GetPppoePlusEntryForDestinationBasedModesResponse>
    {
        private ushort destID;
        /// <summary>
        /// Target destination ID (0 for all destinations)
        /// </summary>
        public ushort DestID { get { return this.destID; } set { this.destID = value; } }
        /// <summary>
        /// Number of elements in Tag Value
        /// </summary>
        public byte TagValueCount { get { return (byte)this.TagValue.Count; } }
        /// <summary>
        /// Always holds a list: the constructor creates it, and the TagValue setter rejects null
        /// and any list whose entry bounds differ from this one.
        /// </summary>
        private BoundedList<byte> tagValue;
        /// <summary>
        /// Relay-Session-ID TAG value
        /// </summary>
        public BoundedList<byte> TagValue { get { return this.tagValue; } set { if (value == null) throw new ArgumentNullException(); if (value.MinimumEntries != this.tagValue.MinimumEntries || value.MaximumEntries != this.tagValue.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); this.tagValue = value; } }

        public GetPppoePlusEntryForDestinationBasedModesResponse()
            : base()
        {
            this.destID = 0;
            this.tagValue = new BoundedList<byte>();
        }

        ushort IMessagePart.MessageID { get { return 514; } }
        public bool Equals(GetPppoePlusEntryForDestinationBasedModesResponse other)
        {
            if (other == null) return false;
            return this.DestID.Equals(other.DestID) && this.TagValue.EntriesEqual(other.TagValue);
        }

        
        /// <summary>
        /// Writes 2 bytes of DestID, the count byte, then each tag byte; for DestID 3 and tags AA
        /// BB the output is 03 00 02 AA BB, five bytes, matching GetByteLength.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            writer.Write(this.DestID);
            writer.Write(this.TagValueCount);
            for (int i0 = 0; i0 < this.TagValue.Count; i0++) writer.Write(this.TagValue[i0]);
        }

        /// <summary>
        /// Clears the existing list before reading so a reused object keeps no old tags; if the
        /// stream ends before count bytes are read, BinaryReader throws and the list is left partly
        /// filled.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            this.DestID = reader.ReadUInt16();
            byte tagValueCount = reader.ReadByte();
            this.TagValue.Clear();
            while (TagValue.Count < tagValueCount) { byte item = reader.ReadByte(); this.TagValue.Add(item); }
        }

        public int GetByteLength()
        {
            int length = 0;
            length += 2;
            length += 1;
            length += this.TagValue.Count;
            return length;
        }

        /// <summary>
        /// Assigns a clone of the tag list, not the same instance, so later edits to one object's
        /// list do not reach the other.
        /// </summary>
        public GetPppoePlusEntryForDestinationBasedModesResponse Clone()
        {
            GetPppoePlusEntryForDestinationBasedModesResponse result = new GetPppoePlusEntryForDestinationBasedModesResponse();
            result.DestID = this.DestID;
            result.TagValue = this.TagValue.Clone();
            return result;
        }
        object ICloneable.Clone() { return this.Clone(); }

        /// <summary>
        /// Goes through the set request's TagValue setter, which throws unless the cloned list has
        /// the same MinimumEntries and MaximumEntries as that request's default list.
        /// </summary>
        public SetPppoePlusEntryForDestinationBasedModesRequest ToSetRequest()
        {
            SetPppoePlusEntryForDestinationBasedModesRequest result = new SetPppoePlusEntryForDestinationBasedModesRequest();
            result.DestID = this.DestID;
            result.TagValue = this.TagValue.Clone();
            return result;
        }

        
        
    }
}
