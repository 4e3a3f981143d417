/*
 * Lets the framework read, write and test presence of the State enum on an AutoNegAdminState
 * attribute value.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Maps the State enum of TelbezoAttributeValueAutoNegAdminState for the framework, with presence
    /// taken from HasState.
    /// </summary>
    internal class TelbezoAttributeValueAutoNegAdminState_StateFieldDescriptor : FieldDescriptor<TelbezoEnabledState, TelbezoAttributeValueAutoNegAdminState>
    {
        public TelbezoAttributeValueAutoNegAdminState_StateFieldDescriptor()
            : base("State", "State", "")
        { }

        public override TelbezoEnabledState GetValue(TelbezoAttributeValueAutoNegAdminState parent)
        {
            return parent.State;
        }

        public override void SetValue(TelbezoAttributeValueAutoNegAdminState parent, TelbezoEnabledState value)
        {
            // Goes through the State property, so a change raises PropertyChanged on the parent.
            parent.State = value;
        }

        public override bool GetHasValue(TelbezoAttributeValueAutoNegAdminState parent)
        {
            // Presence follows HasState, which is driven by widthCache, not by the State value
            // itself.
            return parent.HasState;
        }
    }
}
