/*
 * Gives the framework read, write and presence access to
 * BeltaraAttributeValueRxDelayThreshold.DelayThreshold.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class BeltaraAttributeValueRxDelayThreshold_DelayThresholdFieldDescriptor : FieldDescriptor<byte, BeltaraAttributeValueRxDelayThreshold>
    {
        public BeltaraAttributeValueRxDelayThreshold_DelayThresholdFieldDescriptor()
            : base("DelayThreshold", "Delay Threshold", ""){}

        public override byte GetValue(BeltaraAttributeValueRxDelayThreshold parent)
        {
            return parent.DelayThreshold;
        }

        public override void SetValue(BeltaraAttributeValueRxDelayThreshold parent, byte value)
        {
            // Uses the property setter, so writing the value it already has raises no
            // PropertyChanged.
            parent.DelayThreshold = value;
        }

        public override bool GetHasValue(BeltaraAttributeValueRxDelayThreshold parent)
        {
            // Presence is HasDelayThreshold, which is true only while widthCache is below 128.
            return parent.HasDelayThreshold;
        }
    }
}
