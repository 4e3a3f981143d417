/*
 * Holds the payload of message 32800: a two-byte destination ID followed by a DestPppoeEntry. The
 * message writes and reads the ID itself and passes the entry's packing, unpacking, sizing and
 * cloning to the entry object. Equals compares both parts.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
    public sealed class PppoeSessionBindForDestinationBasedModesMessage : PackableBase, IMessageResponse, IEquatable<PppoeSessionBindForDestinationBasedModesMessage> {
        private ushort destID;
        private DestPppoeEntry entry;

        /// <summary>
        /// Entry starts as a new DestPppoeEntry so it is never null before the setter is used.
        /// </summary>
        public PppoeSessionBindForDestinationBasedModesMessage() {
            destID = 0;
            entry = new DestPppoeEntry();
        }

        public ushort DestID {
            get { return destID; }
            set { destID = value; }
        }

        /// <summary>
        /// Refuses null so that Pack, Unpack, Equals, GetByteLength and Clone can call Entry
        /// without checks.
        /// </summary>
        public DestPppoeEntry Entry {
            get { return entry; }
            set {
                if(value == null) { throw new ArgumentNullException(); }
                entry = value;
            }
        }

        ushort IMessagePart.MessageID {
            get { return 32800; }
        }

        public bool Equals(PppoeSessionBindForDestinationBasedModesMessage other) {
            if(other == null) { return false; }
            return DestID.Equals(other.DestID) && Entry.Equals(other.Entry);
        }

        /// <summary>
        /// Wire order is DestID as a little-endian ushort, then the entry's own bytes; Unpack reads
        /// in the same order.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            writer.Write(DestID);
            Entry.Pack(writer);
        }

        /// <summary>
        /// Fills the existing Entry object in place rather than creating a new one.
        /// </summary>
        public override void Unpack(BinaryReader reader) {
            DestID = reader.ReadUInt16();
            Entry.Unpack(reader);
        }

        /// <summary>
        /// Two bytes for DestID plus the entry's reported length; for example, an entry reporting
        /// 10 bytes gives 12.
        /// </summary>
        public int GetByteLength() {
            int sizeCount = 0;

            sizeCount += sizeof(ushort);
            sizeCount += Entry.GetByteLength();;

            return sizeCount;
        }

        /// <summary>
        /// DestID copies by value, and Entry is given Entry.Clone() instead of this message's
        /// reference.
        /// </summary>
        public PppoeSessionBindForDestinationBasedModesMessage Clone() {
            PppoeSessionBindForDestinationBasedModesMessage result = new PppoeSessionBindForDestinationBasedModesMessage();
            result.DestID = DestID;
            result.Entry = Entry.Clone();
            return result;
        }

        object ICloneable.Clone() {
            return Clone();
        }
    }
}
