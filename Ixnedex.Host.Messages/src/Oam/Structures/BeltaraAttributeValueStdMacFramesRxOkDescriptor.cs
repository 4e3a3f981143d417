/*
 * Supplies the framework with the metadata for BeltaraAttributeValueStdMacFramesRxOk. Its
 * length-field slot is null, unlike containers that name a width field.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Single field: the 64-bit frame count.
    /// </summary>
    internal class BeltaraAttributeValueStdMacFramesRxOkDescriptor : Ixnedex.Host.MessageFramework.StructureDescriptor<BeltaraAttributeValueStdMacFramesRxOk>
    {
        public BeltaraAttributeValueStdMacFramesRxOkDescriptor() : 
                base("BeltaraAttributeValueStdMacFramesRxOk", "Beltara Attribute Value Std MAC Frames Rx Ok", "", Categories.Misc, null)
        {
        }

        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetFields()
        {
            Ixnedex.Host.MessageFramework.IFieldDescriptor[] fields = new Ixnedex.Host.MessageFramework.IFieldDescriptor[1];
            // The one field is the 8-byte count, which the value class writes and reads only when
            // its width cache marks a value present.
            fields[0] = new BeltaraAttributeValueStdMacFramesRxOk_ValueFieldDescriptor();
            return fields;
        }
    }
}
