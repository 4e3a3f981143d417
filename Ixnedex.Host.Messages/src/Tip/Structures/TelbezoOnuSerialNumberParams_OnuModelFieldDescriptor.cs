/*
 * Exposes the 32-bit ONU model number as a framework field, reading and assigning the parent's
 * property directly.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages;
    using Ixnedex.Host.Messages.Tip;

    internal class TelbezoOnuSerialNumberParams_OnuModelFieldDescriptor : FieldDescriptor<uint, TelbezoOnuSerialNumberParams>
    {
        public TelbezoOnuSerialNumberParams_OnuModelFieldDescriptor() : base("OnuModel", "ONU Model", "ONU Model")
        {
        }

        public override uint GetValue(TelbezoOnuSerialNumberParams parent)
        {
            return parent.OnuModel;
        }

        public override void SetValue(TelbezoOnuSerialNumberParams parent, uint value)
        {
            // No range check applies: any uint is accepted, and an unchanged value raises no
            // event.
            parent.OnuModel = value;
        }
    }

}
