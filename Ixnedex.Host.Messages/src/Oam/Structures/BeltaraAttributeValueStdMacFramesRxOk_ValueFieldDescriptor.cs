/*
 * Gives the message framework named access to a StdMacFramesRxOk attribute's counter, labelled
 * "Value" with an empty description. Its presence is reported from the attribute itself.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class BeltaraAttributeValueStdMacFramesRxOk_ValueFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<ulong, BeltaraAttributeValueStdMacFramesRxOk>
    {
        public BeltaraAttributeValueStdMacFramesRxOk_ValueFieldDescriptor() : 
                base("Value", "Value", "")
        {
        }

        public override ulong GetValue(BeltaraAttributeValueStdMacFramesRxOk parent)
        {
            return parent.Value;
        }

        public override void SetValue(BeltaraAttributeValueStdMacFramesRxOk parent, ulong value)
        {
            parent.Value = value;
        }

        /// <summary>
        /// Follows HasValue, so the counter reads as absent whenever the attribute's width cache is
        /// 128 or more.
        /// </summary>
        public override bool GetHasValue(BeltaraAttributeValueStdMacFramesRxOk parent)
        {
            return parent.HasValue;
        }
    }
}
