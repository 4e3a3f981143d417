/*
 * Exposes a TelbezoVlanProvTrunk's DefaultVlan to the message framework. Writes go through the
 * property setter, which throws on null and raises PropertyChanged only when the value changes.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoVlanProvTrunk_DefaultVlanFieldDescriptor : FieldDescriptor<TelbezoVlanElement, TelbezoVlanProvTrunk>
    {
        public TelbezoVlanProvTrunk_DefaultVlanFieldDescriptor()
            : base("DefaultVlan", "Default VLAN", "")
        {
        }

        public override TelbezoVlanElement GetValue(TelbezoVlanProvTrunk parent)
        {
            return parent.DefaultVlan;
        }

        public override void SetValue(TelbezoVlanProvTrunk parent, TelbezoVlanElement value)
        {
            parent.DefaultVlan = value;
        }
    }
}
