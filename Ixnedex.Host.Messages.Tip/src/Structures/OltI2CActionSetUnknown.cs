/*
 * Represents an I2C action whose classifier is 0, which matches neither Write nor Read. It carries
 * only the base fields. Its specific payload is empty: Pack adds nothing after the base, the
 * specific length is 0, and unpacking reads nothing. The descriptor publishes no fields of its
 * own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures {
    #region Structure

    public sealed class OltI2CActionSetUnknown : OltI2CActionSetBase, IEquatable<OltI2CActionSetUnknown>
    {
        public OltI2CActionSetUnknown()
        {
            // Sets the classifier to 0 through base.Action, a value outside the defined
            // OltI2CActionType members.
            base.Action = (OltI2CActionType)0;
        }
        public OltI2CActionSetUnknown(Byte deviceAddress, Byte regAddress) : this() {
            DeviceAddress = deviceAddress;
            RegAddress = regAddress;
        }
        /// <summary>
        /// Equality reduces to the base comparison, since this type adds no fields.
        /// </summary>
        public bool Equals(OltI2CActionSetUnknown other) {
            if (null == other) {
                return false;
            }
            if (base.Equals(other)) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// The sealed type test admits only OltI2CActionSetUnknown, so a read or write action with
        /// the same base fields is not equal.
        /// </summary>
        public override bool Equals(OltI2CActionSetBase other) {
            if (null != other && typeof(OltI2CActionSetUnknown).IsAssignableFrom(other.GetType())) {
                return Equals((OltI2CActionSetUnknown)other);
            } else {
                return false;
            }
        }
        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
        }
        public OltI2CActionSetUnknown CloneSpecific()
        {
            OltI2CActionSetUnknown copy = new OltI2CActionSetUnknown();

            copy.DeviceAddress = DeviceAddress;
            copy.RegAddress = RegAddress;

            return copy;
        }
        /// <summary>
        /// Zero because Pack writes nothing after the base part.
        /// </summary>
        protected override Int32 GetSpecificByteLength()
        {
            Int32 length = 0;
            return length;
        }
        /// <summary>
        /// Left empty so that no bytes after the base part are consumed.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader) {
        }
        public override Object Clone()
        {
            return CloneSpecific();
        }
}

    #endregion

    #region Descriptor

    internal sealed class OltI2CActionSetUnknownDescriptor : StructureDescriptor<OltI2CActionSetUnknown>
    {
        public override String ShortName { get { return "OltI2CActionSetUnknown"; } }
        public override String LongName { get { return "OLT I2 C Action Set Unknown"; } }
        public override String Description { get { return "A single I2C unknown operation"; } }

        public override ICategory Category { get { return Categories.OltLowLevel; } }
        public override ILengthFieldInfo LengthFieldInfo
        {
            get
            {
                // no length
                return null;
            }
        }
        public override IEnumerable<IFieldDescriptor> GetFields() {
            return new IFieldDescriptor[] {
            };
        }

		#region Fields
        #endregion
    }

    #endregion
}
