/*
 * Gives the framework typed access to RisingThreshold on a BeltaraAttributeValuePortStatThreshold:
 * it reads the value, writes it through the property setter, and reports whether the field is
 * present.
 */
using System;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class BeltaraAttributeValuePortStatThreshold_RisingThresholdFieldDescriptor
                    :
                    FieldDescriptor<UInt32, BeltaraAttributeValuePortStatThreshold >
    {
        #region Construction
        public BeltaraAttributeValuePortStatThreshold_RisingThresholdFieldDescriptor()
            :
            base(shortName: "RisingThreshold",
                 longName: "Rising Threshold",
                 description: "")
        {
        }
        #endregion

        #region MessageFramework.FieldDescriptor<> Members
        public override UInt32 GetValue(BeltaraAttributeValuePortStatThreshold parent)
        {
            return parent.RisingThreshold;
        }

        public override void SetValue(BeltaraAttributeValuePortStatThreshold parent, UInt32 value)
        {
            // Goes through the property, so an unchanged value raises no PropertyChanged event.
            parent.RisingThreshold = value;
        }

        public override Boolean GetHasValue(BeltaraAttributeValuePortStatThreshold parent)
        {
            // Reports HasRisingThreshold, which is false whenever the parent's widthCache is 128
            // or more.
            return parent.HasRisingThreshold;
        }
        #endregion
    }
}
