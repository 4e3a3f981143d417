/*
 * Lets the framework read and write the Power value of a received-power attribute, and ask whether
 * it is present, without knowing the concrete type.
 */
using System;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Exposes BeltaraAttributeValuePowerMonRxPower.Power to the framework as an unsigned 64-bit
    /// field.
    /// </summary>
    internal class BeltaraAttributeValuePowerMonRxPower_PowerFieldDescriptor
                    :
                    FieldDescriptor<UInt64, BeltaraAttributeValuePowerMonRxPower >
    {
        #region Construction
        public BeltaraAttributeValuePowerMonRxPower_PowerFieldDescriptor()
            :
            base(shortName: "Power",
                 longName: "Power",
                 description: "")
        {
        }
        #endregion

        #region MessageFramework.FieldDescriptor<> Members
        public override UInt64 GetValue(BeltaraAttributeValuePowerMonRxPower parent)
        {
            return parent.Power;
        }

        public override void SetValue(BeltaraAttributeValuePowerMonRxPower parent, UInt64 value)
        {
            // Assigns through the Power property, which raises PropertyChanged only when the value
            // differs.
            parent.Power = value;
        }

        public override Boolean GetHasValue(BeltaraAttributeValuePowerMonRxPower parent)
        {
            // Mirrors HasPower, so the framework sees the field as absent exactly when the
            // parent's widthCache is 128 or more.
            return parent.HasPower;
        }
        #endregion
    }
}
