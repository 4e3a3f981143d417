/*
 * Implements the port VLAN TLV variant that has no fields of its own. It sets Mode to Transparent
 * when built, but unlike the trunk variant it leaves Mode changeable. Pack writes only the base
 * part, the specific byte length is 0, and unpacking reads nothing further. Equals accepts only
 * this type or its subclasses, and CloneSpecific carries Mode across.
 */
using System;
using System.ComponentModel.Design.Serialization;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class TelbezoOnuPortVlanUnknown : TelbezoOnuPortVlanTlv, IEquatable<TelbezoOnuPortVlanUnknown>
    {
        public TelbezoOnuPortVlanUnknown()
        {

            // Mode is not overridden here, so this is only a starting value that callers may
            // change later.
            base.Mode = TelbezoOnuPortVlanMode.Transparent;
        }

        public bool Equals(TelbezoOnuPortVlanUnknown other)
        {
            if (other == null)
                return false;
            
            if (!base.Equals(other))
                return false;

            return true;
        }

        public override bool Equals(TelbezoOnuPortVlanTlv other)
        {
            return (other != null) && (typeof(TelbezoOnuPortVlanUnknown).IsAssignableFrom(other.GetType())) && this.Equals((TelbezoOnuPortVlanUnknown)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public TelbezoOnuPortVlanUnknown CloneSpecific()
        {
            TelbezoOnuPortVlanUnknown that = new TelbezoOnuPortVlanUnknown();
            // Mode must be copied because it may differ from the constructor's Transparent
            // default.
            that.Mode = this.Mode;
            return that;

        }

        protected override Int32 GetSpecificByteLength()
        {
            Int32  byteLength = 0;
            return byteLength;
        }

        /// <summary>
        /// Left empty because nothing follows the base part for this variant, so no bytes are
        /// consumed.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
        }

        override public Object Clone()
        {
            return this.CloneSpecific();
        }
    }
}
