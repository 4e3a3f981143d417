/*
 * Stands for an ONU information TLV whose body this code does not decode. The constructor sets
 * VendorOui to the enum's zero value. UnpackClassifiedFields stores every remaining byte in the
 * stream as unparsedBytes, and Pack writes them back after the base fields, so unknown TLVs
 * round-trip byte for byte.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;



namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class OnuInfoTlvUnknown : OnuInfoTlv, IEquatable<OnuInfoTlvUnknown>
    {
        public OnuInfoTlvUnknown()
            : base()
        {
	        VendorOui = (WellKnownOui)0;
        }

        #region IEquatable<OnuInfoTlvUnknown> Members

        public bool Equals(OnuInfoTlvUnknown other)
        {
            if (other == null)
                return false;

            return base.Equals(other);
        }

        #endregion

        public override bool Equals(OnuInfoTlv other)
        {
            // True only when other is this type or a subclass; a TLV of any other type returns
            // false before the typed Equals is called.
            return other != null && typeof(OnuInfoTlvUnknown).IsAssignableFrom(other.GetType()) && Equals((OnuInfoTlvUnknown)other);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
            // Raw bytes follow the base fields in their original order.
            foreach (byte b in unparsedBytes) writer.Write(b);
        }

        public OnuInfoTlvUnknown CloneSpecific()
        {
            OnuInfoTlvUnknown result = new OnuInfoTlvUnknown();

			// The clone copies the vendor OUI and the raw body bytes.
			result.VendorOui = VendorOui;
			result.unparsedBytes = unparsedBytes;
			return result;
        }

        protected override int GetSpecificByteLength()
        {
            int result = 0;

			return result;
        }

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
		    // Consumes to the end of the underlying stream, so the stream must support Length, and
		    // any data after this TLV in the same stream becomes part of its body.
		    unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int) (reader.BaseStream.Length - reader.BaseStream.Position)));
		}


        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
