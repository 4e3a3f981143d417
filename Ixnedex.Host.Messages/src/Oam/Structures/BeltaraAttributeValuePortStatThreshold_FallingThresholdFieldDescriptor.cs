/*
 * Gives the framework typed access to FallingThreshold on a
 * BeltaraAttributeValuePortStatThreshold: it reads the value, writes it through the property
 * setter, and reports whether the field is present.
 */
using System;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class BeltaraAttributeValuePortStatThreshold_FallingThresholdFieldDescriptor
                    :
                    FieldDescriptor<UInt32, BeltaraAttributeValuePortStatThreshold >
    {
        #region Construction
        public BeltaraAttributeValuePortStatThreshold_FallingThresholdFieldDescriptor()
            :
            base(shortName: "FallingThreshold",
                 longName: "Falling Threshold",
                 description: "")
        {
        }
        #endregion

        #region MessageFramework.FieldDescriptor<> Members
        public override UInt32 GetValue(BeltaraAttributeValuePortStatThreshold parent)
        {
            return parent.FallingThreshold;
        }

        public override void SetValue(BeltaraAttributeValuePortStatThreshold parent, UInt32 value)
        {
            // Goes through the property, so writing the value it already holds raises no
            // PropertyChanged event.
            parent.FallingThreshold = value;
        }

        public override Boolean GetHasValue(BeltaraAttributeValuePortStatThreshold parent)
        {
            // Reports HasFallingThreshold, which is false whenever the parent's widthCache is 128
            // or more.
            return parent.HasFallingThreshold;
        }
        #endregion
    }
}
