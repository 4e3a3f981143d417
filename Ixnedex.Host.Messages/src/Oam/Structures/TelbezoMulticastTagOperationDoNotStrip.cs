/*
 * Represents the multicast tag operation whose tag mode is DoNotStrip and which carries no fields
 * beyond those of its base. The constructor sets the mode through the base property, and the
 * overridden setter rejects every other mode. Packing, unpacking and length reporting add nothing
 * to what the base handles. As a result, equality rests only on the runtime type check and the
 * base comparison.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Multicast tag operation: Do not strip.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TelbezoMulticastTagOperationDoNotStrip : TelbezoMulticastTagOperationBase, IEquatable<TelbezoMulticastTagOperationDoNotStrip>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public TelbezoMulticastTagOperationDoNotStrip()
        {
            // Set through base.TagMode because the overridden setter only validates and never
            // stores a value.
            base.TagMode = TelbezoMulticastTagMode.DoNotStrip;
        }

        /// <summary>
        /// Tag mode [TelbezoMulticastTagMode].
        /// </summary>
        public override TelbezoMulticastTagMode TagMode
        {
            get
            {
                return base.TagMode;
            }
            set
            {
                // Setting DoNotStrip is accepted and stores nothing, since the constructor already
                // set it.
                if (value != TelbezoMulticastTagMode.DoNotStrip)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from DoNotStrip");
                }
            }
        }

        /// <summary>
        /// Equals.
        /// </summary>
        /// <returns>bool</returns>
        public bool Equals(TelbezoMulticastTagOperationDoNotStrip other)
        {
            if (((object)other) == null)
                return false;

            // No fields of this type take part beyond the base comparison.
            return
                base.Equals(other) &&
                true;
        }

        /// <summary>
        /// Equals.
        /// </summary>
        /// <returns>bool</returns>
        public override bool Equals(TelbezoMulticastTagOperationBase other)
        {
            // The runtime type check returns false for other tag operation types instead of
            // failing on the cast.
            return (
                (((object)other) != null) &&
                typeof(TelbezoMulticastTagOperationDoNotStrip).IsAssignableFrom(other.GetType()) &&
                Equals((TelbezoMulticastTagOperationDoNotStrip)other));
        }

        /// <summary>
        /// Pack.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// CloneSpecific
        /// </summary>
        /// <returns>TelbezoMulticastTagOperationDoNotStrip</returns>
        public TelbezoMulticastTagOperationDoNotStrip CloneSpecific()
        {
            // A new instance is enough for a clone, because the constructor restores the only
            // value this type sets.
            var result = new TelbezoMulticastTagOperationDoNotStrip();
            return result;
        }

        protected override int GetSpecificByteLength()
        {
            // Zero bytes, because this type writes nothing after the base fields.
            var result = 0;
            return result;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
        }

        #region ICloneable Members

        public override object Clone()
        {
            return this.CloneSpecific();
        }

        #endregion

    }
}
