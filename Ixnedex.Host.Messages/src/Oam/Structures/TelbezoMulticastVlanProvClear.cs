/*
 * Represents the Clear form of multicast VLAN provisioning, a variant that adds no fields of its
 * own to the base structure. The constructor fixes the operation to Clear and the override stops
 * it from being changed. Packing, length and unpacking add nothing to the base structure's
 * handling.
 */
using System;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoMulticastVlanProvClear : TelbezoMulticastVlanProv, IEquatable<TelbezoMulticastVlanProvClear>
    {
        public TelbezoMulticastVlanProvClear()
        {
            base.Operation = TelbezoMulticastVlanOperation.Clear;
        }

        public override TelbezoMulticastVlanOperation Operation
        {
            get { return base.Operation; }
            set
            {
                // Only Clear is accepted; since the constructor has already set it on the base,
                // accepting it stores nothing.
                if(value != TelbezoMulticastVlanOperation.Clear)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Clear");
                }
            }
        }

        #region IEquatable<TelbezoMulticastVlanProvClear> Members
        public bool Equals(TelbezoMulticastVlanProvClear other)
        {
            if((object)other == null)
            {
                return false;
            }

            // With no fields of its own, equality depends only on the base comparison.
            return base.Equals(other);
        }
        #endregion

        public override bool Equals(TelbezoMulticastVlanProv other)
        {
            return other is TelbezoMulticastVlanProvClear && Equals((TelbezoMulticastVlanProvClear) other);
        }

		public override void Pack(BinaryWriter writer)
		{
			// Nothing follows the base fields in this variant.
			base.Pack(writer);
		}

		public TelbezoMulticastVlanProvClear CloneSpecific()
        {
            // The new instance starts from the default state, with its operation already set to
            // Clear.
            var retVal = new TelbezoMulticastVlanProvClear();

            return retVal;
        }

        protected override int GetSpecificByteLength()
        {
            // This variant adds no bytes beyond the common ones.
            int retVal = 0;

            return retVal;
        }

        /// <summary>
        /// Has nothing to read, so the reader's position is left where the common fields ended.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
        }

        public override Object Clone()
        {
            return CloneSpecific();
        }
    }
}
