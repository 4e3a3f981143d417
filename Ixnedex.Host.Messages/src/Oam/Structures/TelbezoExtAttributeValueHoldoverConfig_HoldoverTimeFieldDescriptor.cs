/*
 * Exposes a holdover config's holdover time to the message framework as the HoldoverTime field, a
 * 32-bit value in milliseconds. Reads and writes go through the structure's property. Presence
 * follows HasHoldoverTime, which is tied to the same cached-width rule as the state field.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// ONU state holdover time, in milliseconds
    /// </summary>
    internal class TelbezoExtAttributeValueHoldoverConfig_HoldoverTimeFieldDescriptor : FieldDescriptor<uint, TelbezoExtAttributeValueHoldoverConfig>
    {
        public TelbezoExtAttributeValueHoldoverConfig_HoldoverTimeFieldDescriptor()
            : base("HoldoverTime",
                   "Holdover Time",
                   "ONU state holdover time, in ms")
        {
        }

        public override uint GetValue(TelbezoExtAttributeValueHoldoverConfig parent)
        {
            return parent.HoldoverTime;
        }

        public override void SetValue(TelbezoExtAttributeValueHoldoverConfig parent, uint value)
        {
            parent.HoldoverTime = value;
        }

        public override bool GetHasValue(TelbezoExtAttributeValueHoldoverConfig parent)
        {
            return parent.HasHoldoverTime;
        }
    }
}
