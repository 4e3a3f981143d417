/*
 * Holds the reply to the clear-static-entries request, which is just the echoed 16-bit destination
 * ID. The request's SendResult compares this ID with the one sent. The ID moves as two bytes in
 * Pack and Unpack, and equality and cloning use only that field.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Clear all static entries for a destination
    /// </summary>
    public sealed class ClearAllDestinationStaticEntriesResponse : PackableBase, IMessageResponse, IEquatable<ClearAllDestinationStaticEntriesResponse>, ICloneable
    {
        private ushort destID;

        public ClearAllDestinationStaticEntriesResponse()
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
            // Must equal the request's message ID.
            get { return 471; }
        }

        public bool Equals(ClearAllDestinationStaticEntriesResponse other)
        {
            if (other == null)
                return false;

            // Equality is decided by DestID alone.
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
            // Two bytes, matching the single ushort Pack writes.
            result += 2;
            return result;
        }

        public ClearAllDestinationStaticEntriesResponse Clone()
        {
            ClearAllDestinationStaticEntriesResponse result = new ClearAllDestinationStaticEntriesResponse();
            result.DestID = this.DestID;
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
