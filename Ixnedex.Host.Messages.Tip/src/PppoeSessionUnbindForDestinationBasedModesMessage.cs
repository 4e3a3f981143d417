/*
 * Holds the payload of message 32801: a two-byte destination ID and a DestPppoeEntry. DestID is
 * serialized directly, while the entry packs, unpacks, sizes and clones itself. Equals compares
 * both parts.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
    public sealed class PppoeSessionUnbindForDestinationBasedModesMessage : PackableBase, IMessageResponse, IEquatable<PppoeSessionUnbindForDestinationBasedModesMessage> {
        private ushort destID;
        private DestPppoeEntry entry;

        /// <summary>
        /// Entry is created here so it is non-null from the start.
        /// </summary>
        public PppoeSessionUnbindForDestinationBasedModesMessage() {
            destID = 0;
            entry = new DestPppoeEntry();
        }

        public ushort DestID {
            get { return destID; }
            set { destID = value; }
        }

        /// <summary>
        /// Null is rejected, which keeps Entry usable by every other member without a check.
        /// </summary>
        public DestPppoeEntry Entry {
            get { return entry; }
            set {
                if(value == null) { throw new ArgumentNullException(); }
                entry = value;
            }
        }

        ushort IMessagePart.MessageID {
            get { return 32801; }
        }

        public bool Equals(PppoeSessionUnbindForDestinationBasedModesMessage other) {
            if(other == null) { return false; }
            return DestID.Equals(other.DestID) && Entry.Equals(other.Entry);
        }

        /// <summary>
        /// Writes DestID as a little-endian ushort, then the entry's bytes; Unpack must read in
        /// this same order.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            writer.Write(DestID);
            Entry.Pack(writer);
        }

        /// <summary>
        /// The entry is read into the existing object in place, not replaced.
        /// </summary>
        public override void Unpack(BinaryReader reader) {
            DestID = reader.ReadUInt16();
            Entry.Unpack(reader);
        }

        /// <summary>
        /// The total is 2 for DestID plus Entry.GetByteLength(); for example, an entry of 10 bytes
        /// gives 12.
        /// </summary>
        public int GetByteLength() {
            int sizeCount = 0;

            sizeCount += sizeof(ushort);
            sizeCount += Entry.GetByteLength();;

            return sizeCount;
        }

        /// <summary>
        /// DestID is a value copy, and Entry receives Entry.Clone() so the two messages do not
        /// share the same entry reference.
        /// </summary>
        public PppoeSessionUnbindForDestinationBasedModesMessage Clone() {
            PppoeSessionUnbindForDestinationBasedModesMessage result = new PppoeSessionUnbindForDestinationBasedModesMessage();
            result.DestID = DestID;
            result.Entry = Entry.Clone();
            return result;
        }

        object ICloneable.Clone() {
            return Clone();
        }
    }
}
