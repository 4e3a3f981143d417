/*
 * Connects the framework's generic field access to the Delay property of an rx-delay attribute,
 * including its presence test.
 */
using System;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Exposes BeltaraAttributeValueRxDelay.Delay to the framework as an unsigned 64-bit field.
    /// </summary>
    internal class BeltaraAttributeValueRxDelay_DelayFieldDescriptor
        :
        FieldDescriptor<UInt64, BeltaraAttributeValueRxDelay>
    {
        #region Construction
        public BeltaraAttributeValueRxDelay_DelayFieldDescriptor()
            :
            base(shortName: "Delay",
                 longName: "Delay",
                 description: "")
        {
        }
        #endregion

        #region MessageFramework.FieldDescriptor<> Members
        public override UInt64 GetValue(BeltaraAttributeValueRxDelay parent)
        {
            return parent.Delay;
        }

        public override void SetValue(BeltaraAttributeValueRxDelay parent, UInt64 value)
        {
            // Writes through the parent's Delay property, so whatever that setter enforces also
            // applies to edits made through the framework.
            parent.Delay = value;
        }

        public override Boolean GetHasValue(BeltaraAttributeValueRxDelay parent)
        {
            // Returns the parent's HasDelay, so the framework can tell an absent field from one
            // whose value is zero.
            return parent.HasDelay;
        }
        #endregion
    }
}
