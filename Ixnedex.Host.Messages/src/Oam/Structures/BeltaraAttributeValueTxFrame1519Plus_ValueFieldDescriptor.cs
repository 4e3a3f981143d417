/*
 * Gives the framework read, write and presence access to
 * BeltaraAttributeValueTxFrame1519Plus.Value.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class BeltaraAttributeValueTxFrame1519Plus_ValueFieldDescriptor : FieldDescriptor<ulong, BeltaraAttributeValueTxFrame1519Plus>
    {
        public BeltaraAttributeValueTxFrame1519Plus_ValueFieldDescriptor()
            : base("Value", "Value", ""){}

        public override ulong GetValue(BeltaraAttributeValueTxFrame1519Plus parent)
        {
            return parent.Value;
        }

        public override void SetValue(BeltaraAttributeValueTxFrame1519Plus parent, ulong value)
        {
            // Uses the property setter, so an unchanged value raises no PropertyChanged.
            parent.Value = value;
        }

        public override bool GetHasValue(BeltaraAttributeValueTxFrame1519Plus parent)
        {
            // Presence is HasValue, which is true only while widthCache is below 128.
            return parent.HasValue;
        }
    }
}
