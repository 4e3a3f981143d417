/*
 * Exposes a holdover config's holdover state to the message framework as the HoldoverState field.
 * Reads and writes go through the structure's property. The field is reported as present only when
 * HasHoldoverState is true, which means the cached width is below 128.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// ONU state holdover status
    /// </summary>
    internal class TelbezoExtAttributeValueHoldoverConfig_HoldoverStateFieldDescriptor : FieldDescriptor<TelbezoEnabledState, TelbezoExtAttributeValueHoldoverConfig>
    {
        public TelbezoExtAttributeValueHoldoverConfig_HoldoverStateFieldDescriptor()
            : base("HoldoverState",
                   "Holdover State",
                   "Current state of ONU holdover")
        {
        }

        public override TelbezoEnabledState GetValue(TelbezoExtAttributeValueHoldoverConfig parent)
        {
            return parent.HoldoverState;
        }

        public override void SetValue(TelbezoExtAttributeValueHoldoverConfig parent, TelbezoEnabledState value)
        {
            // The property setter raises PropertyChanged only when the value actually changes.
            parent.HoldoverState = value;
        }

        public override bool GetHasValue(TelbezoExtAttributeValueHoldoverConfig parent)
        {
            return parent.HasHoldoverState;
        }
    }
}
