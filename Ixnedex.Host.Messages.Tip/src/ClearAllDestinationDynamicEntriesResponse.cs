/*
 * Holds the reply to the clear-dynamic-entries request: a single 16-bit destination ID. The
 * request's SendResult compares this ID with the one that was sent. The ID is packed and unpacked
 * as two bytes, and equality and cloning use only that field.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Clear all dynamic entries for a destination
    /// </summary>
    public sealed class ClearAllDestinationDynamicEntriesResponse : PackableBase, IMessageResponse, IEquatable<ClearAllDestinationDynamicEntriesResponse>, ICloneable
    {
        private ushort destID;

        public ClearAllDestinationDynamicEntriesResponse()
            : base()
        {
                    destID = 0;
        }

        /// <summary>
        /// Target destination ID
        /// </summary>
        public ushort DestID
        {
            get { return this.destID; }
            set { this.destID = value; }
        }

        ushort IMessagePart.MessageID
        {
            // Must equal the message ID returned by ClearAllDestinationDynamicEntriesRequest.
            get { return 472; }
        }

        public bool Equals(ClearAllDestinationDynamicEntriesResponse other)
        {
            if (other == null)
                return false;

            // Compares DestID only, and null gives false.
            return this.DestID == other.DestID;
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write(DestID);
        }

        public override void Unpack(BinaryReader reader)
        {
            DestID = reader.ReadUInt16();
        }

        public int GetByteLength()
        {
            int result = 0;
            // Two bytes, the size of the DestID that Pack writes and Unpack reads.
            result += 2;
            return result;
        }

        public ClearAllDestinationDynamicEntriesResponse Clone()
        {
            ClearAllDestinationDynamicEntriesResponse result = new ClearAllDestinationDynamicEntriesResponse();
            result.DestID = this.DestID;
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
