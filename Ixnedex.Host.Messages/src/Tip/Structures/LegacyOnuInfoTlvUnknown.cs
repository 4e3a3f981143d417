using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Holds a TLV whose vendor OUI has no dedicated subtype. Its whole body is kept as raw
    /// unparsed bytes.
    /// </summary>
    public class LegacyOnuInfoTlvUnknown : LegacyOnuInfoTlv, IEquatable<LegacyOnuInfoTlvUnknown>
    {
        public LegacyOnuInfoTlvUnknown()
        {
            VendorOui = 0;
        }

        /// <summary>
        /// Checks if this instance is considered to be the same value
        /// as another object.
        /// </summary>
        /// <param name="other">The other object.</param>
        /// <returns>A boolean value indicating whether this instance is
        /// considered to be the same value as <c>other</c>.</returns>
        public bool Equals(LegacyOnuInfoTlvUnknown other)
        {
            if (other == null)
            {
                return false;
            }

            return true
                && base.Equals(other);
        }

        /// <summary>
        /// Equality is on the OUI only; the unparsed body bytes are not compared.
        /// </summary>
        public override bool Equals(LegacyOnuInfoTlv other)
        {
            return other != null && typeof(LegacyOnuInfoTlvUnknown).IsAssignableFrom(other.GetType()) && Equals((LegacyOnuInfoTlvUnknown)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            foreach (byte b in unparsedBytes) writer.Write(b);
        }

        /// <summary>
        /// Copies the OUI and the unparsed bytes.
        /// </summary>
        public LegacyOnuInfoTlvUnknown CloneSpecific()
        {
            var clone = new LegacyOnuInfoTlvUnknown();
            clone.VendorOui = VendorOui;
            clone.unparsedBytes = unparsedBytes;

            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            int len = 0;
            return len;
        }
        /// <summary>
        /// Takes everything left in the stream. Because the reader is bounded to the TLV length,
        /// this is exactly the body.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
                unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
