/*
 * Lets the message framework get, set and test the presence of a PowerMonVcc attribute's Vcc value
 * by field name, shown as "VCC" with an empty description.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class BeltaraAttributeValuePowerMonVcc_VccFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<ulong, BeltaraAttributeValuePowerMonVcc>
    {
        public BeltaraAttributeValuePowerMonVcc_VccFieldDescriptor() : 
                base("Vcc", "VCC", "")
        {
        }

        public override ulong GetValue(BeltaraAttributeValuePowerMonVcc parent)
        {
            return parent.Vcc;
        }

        public override void SetValue(BeltaraAttributeValuePowerMonVcc parent, ulong value)
        {
            parent.Vcc = value;
        }

        /// <summary>
        /// Presence follows HasVcc, so the field reads as absent when the attribute's width cache
        /// is 128 or more.
        /// </summary>
        public override bool GetHasValue(BeltaraAttributeValuePowerMonVcc parent)
        {
            return parent.HasVcc;
        }
    }
}
