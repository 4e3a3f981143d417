/*
 * Carries message 32802, which reports a MAC address moving from one destination to another within
 * a domain. Its fields are a domain ID, the old and new destination IDs, and the MAC. Pack and
 * Unpack write and read them in one fixed order, and GetByteLength gives the size of that layout.
 * Equals and Clone cover all four fields.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
    public sealed class L2AddressDestinationChangeAlertMessage : PackableBase, IMessageResponse, IEquatable<L2AddressDestinationChangeAlertMessage> {
        private ushort domainID;
        private ushort oldDestID;
        private ushort newDestID;
        private MacAddress mac;

        /// <summary>
        /// IDs start at zero and Mac at a new MacAddress, so Mac is never null before the setter is
        /// first used.
        /// </summary>
        public L2AddressDestinationChangeAlertMessage() {
            domainID = 0;
            oldDestID = 0;
            newDestID = 0;
            mac = new MacAddress();
        }

        public ushort DomainID {
            get { return domainID; }
            set { domainID = value; }
        }

        public ushort OldDestID {
            get { return oldDestID; }
            set { oldDestID = value; }
        }

        public ushort NewDestID {
            get { return newDestID; }
            set { newDestID = value; }
        }

        /// <summary>
        /// Rejects null, so Pack, Unpack, Equals and Clone can call Mac directly.
        /// </summary>
        public MacAddress Mac {
            get { return mac; }
            set {
                if(value == null) { throw new ArgumentNullException(); }
                mac = value;
            }
        }

        ushort IMessagePart.MessageID {
            get { return 32802; }
        }

        public bool Equals(L2AddressDestinationChangeAlertMessage other) {
            if(other == null) { return false; }
            return DomainID.Equals(other.DomainID) && OldDestID.Equals(other.OldDestID) && NewDestID.Equals(other.NewDestID) && Mac.Equals(other.Mac);
        }

        /// <summary>
        /// The layout is DomainID, OldDestID and NewDestID as two-byte values in BinaryWriter's
        /// little-endian order, followed by the MAC. Unpack must read in exactly this order.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            writer.Write(DomainID);
            writer.Write(OldDestID);
            writer.Write(NewDestID);
            Mac.Pack(writer);
        }

        /// <summary>
        /// Reads the three IDs, then fills the existing Mac object in place.
        /// </summary>
        public override void Unpack(BinaryReader reader) {
            DomainID = reader.ReadUInt16();
            OldDestID = reader.ReadUInt16();
            NewDestID = reader.ReadUInt16();
            Mac.Unpack(reader);
        }

        /// <summary>
        /// Counts 2 + 2 + 2 bytes for the three IDs plus 6 for the 48-bit MAC address, giving a
        /// fixed total of 12 bytes.
        /// </summary>
        public int GetByteLength() {
            int sizeCount = 0;

            sizeCount += sizeof(ushort);
            sizeCount += sizeof(ushort);
            sizeCount += sizeof(ushort);
            sizeCount += 6;

            return sizeCount;
        }

        /// <summary>
        /// The IDs are value types and copy directly, while Mac gets its own Clone() so the copy
        /// does not hold this message's MacAddress reference.
        /// </summary>
        public L2AddressDestinationChangeAlertMessage Clone() {
            L2AddressDestinationChangeAlertMessage result = new L2AddressDestinationChangeAlertMessage();
            result.DomainID = DomainID;
            result.OldDestID = OldDestID;
            result.NewDestID = NewDestID;
            result.Mac = Mac.Clone();
            return result;
        }

        object ICloneable.Clone() {
            return Clone();
        }
    }
}
