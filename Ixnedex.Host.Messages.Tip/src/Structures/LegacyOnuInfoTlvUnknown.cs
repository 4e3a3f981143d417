/*
 * A fallback legacy ONU info TLV for an unrecognised vendor: the constructor marks the vendor OUI
 * as reserved, unpacking keeps whatever bytes remain in the reader's stream as unparsed data, and
 * equality and packing defer to the base class.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class LegacyOnuInfoTlvUnknown : LegacyOnuInfoTlv, IEquatable<LegacyOnuInfoTlvUnknown>
    {
        public LegacyOnuInfoTlvUnknown() : base()
        {
            VendorOui = WellKnownOui.Reserved;
        }

        public bool Equals(LegacyOnuInfoTlvUnknown other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

        public override bool Equals(LegacyOnuInfoTlv other)
        {
            // Because the class is sealed, the assignability check passes only when other is
            // exactly this type, so the cast below cannot fail.
            return (other != null) &&
                (typeof(LegacyOnuInfoTlvUnknown).IsAssignableFrom(other.GetType())) &&
                Equals((LegacyOnuInfoTlvUnknown)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public LegacyOnuInfoTlvUnknown CloneSpecific()
        {
            // A shallow copy carries the common fields and the unparsed bytes.
            var clone = (LegacyOnuInfoTlvUnknown)MemberwiseClone();
            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            // Zero, as this TLV adds no fields of its own.
            var size = 0;
            return size;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Reads from the current stream position to the end of the underlying stream.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override Object Clone()
        {
            return CloneSpecific();
        }
    }
}
