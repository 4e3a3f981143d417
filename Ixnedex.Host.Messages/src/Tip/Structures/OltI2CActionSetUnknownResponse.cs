/*
 * Represents the I2C action of type Unknown, which adds nothing beyond the fields of
 * OltI2CActionSetBaseResponse. Packing and equality come from the base class. The specific part
 * has zero length, and there is nothing extra to read when unpacking.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class OltI2CActionSetUnknownResponse : OltI2CActionSetBaseResponse, IEquatable<OltI2CActionSetUnknownResponse>
    {

        /// <summary>
        /// Action is fixed to Unknown at construction.
        /// </summary>
        public OltI2CActionSetUnknownResponse()
            : base()
        {
            // A constant field is being set
            this.Action = OltI2CActionType.Unknown;
        }

        public OltI2CActionSetUnknownResponse(byte deviceAddress, byte regAddress)
            : this()
        {
            this.DeviceAddress = deviceAddress;
            this.RegAddress = regAddress;
        }

        public bool Equals(OltI2CActionSetUnknownResponse other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

        /// <summary>
        /// Returns false for any object whose runtime type is neither this class nor derived from
        /// it. So an I2C action of a different kind never compares equal here.
        /// </summary>
        public override bool Equals(OltI2CActionSetBaseResponse other)
        {
            if (other == null) return false;
            if (!typeof(OltI2CActionSetUnknownResponse).IsAssignableFrom(other.GetType())) return false;
            return Equals((OltI2CActionSetUnknownResponse)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            // Only pack the base fields
            base.Pack(writer);
        }

        /// <summary>
        /// Copies DeviceAddress and RegAddress; the new instance's constructor sets Action.
        /// </summary>
        public OltI2CActionSetUnknownResponse CloneSpecific()
        {
            OltI2CActionSetUnknownResponse clone = new OltI2CActionSetUnknownResponse();
            clone.DeviceAddress = this.DeviceAddress;
            clone.RegAddress = this.RegAddress;
            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            // Calculate the length of the Specific fields only, not the Base fields.
            int length = 0;
            return length;
        }

        /// <summary>
        /// There are no specific fields, so the reader is left where the base class left it.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
