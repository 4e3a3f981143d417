/*
 * Stands in for an ONU information TLV whose content is not decoded: unpacking keeps every
 * remaining byte as an unparsed collection. It adds no fields of its own, so equality, packing and
 * byte length all come from the base class, and this class contributes zero extra bytes.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class OnuInfoTlvUnknown : OnuInfoTlv, IEquatable<OnuInfoTlvUnknown>
    {
        #region Constructors

        public OnuInfoTlvUnknown()
        {
            // Starts with WellKnownOui.None as the vendor OUI, so a default instance has no vendor
            // identity.
            VendorOui = WellKnownOui.None;
        }

        #endregion

        #region IEquatable<OnuInfoTlvUnknown> Members

        public bool Equals(OnuInfoTlvUnknown other)
        {
            if (((object)other) == null)
            {
                return (false);
            }
            return (base.Equals(other));
        }
        public override bool Equals(OnuInfoTlv other)
        {
            // Accepts only instances of this type, then compares them through the typed Equals; a
            // different OnuInfoTlv subclass gives false even if its base fields match.
            return (((object)other) != null && typeof(OnuInfoTlvUnknown).IsAssignableFrom(((object)other).GetType()) && Equals((OnuInfoTlvUnknown)((object)other)));
        }

        #endregion

        #region Overriden Methods

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        #endregion

        #region Override for Cloneable<OnuInfoTlv>

        public OnuInfoTlvUnknown CloneSpecific()
        {
            // MemberwiseClone makes a shallow copy, so the clone shares the parent's unparsed byte
            // collection reference.
            OnuInfoTlvUnknown temp = (OnuInfoTlvUnknown)MemberwiseClone();
            return (temp);
        }

        #endregion

        #region HasByteLength Implementation

        /// <summary>
        /// Returns zero, so this type adds no specific bytes to the total reported by the base
        /// class.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int temp = 0;
            return (temp);
        }

        #endregion

        #region Object Unpack Implementation

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Reads up to the end of the underlying stream, not to a TLV boundary. For example, a
            // 20-byte stream positioned at 8 yields 12 unparsed bytes.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        #endregion

        #region ICloneable Implementation

        public override object Clone()
        {
            return (CloneSpecific());
        }

        #endregion
    }
}
