/*
 * Supplies the framework with the metadata for BeltaraAttributeValuePowerMonVcc. The constructor
 * gives its internal and display names, an empty description, the Misc category and a null
 * length-field slot, and GetFields returns its one field descriptor.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Single field: the 64-bit Vcc reading.
    /// </summary>
    internal class BeltaraAttributeValuePowerMonVccDescriptor : Ixnedex.Host.MessageFramework.StructureDescriptor<BeltaraAttributeValuePowerMonVcc>
    {
        public BeltaraAttributeValuePowerMonVccDescriptor() : 
                base("BeltaraAttributeValuePowerMonVcc", "Beltara Attribute Value Power Mon Vcc", "", Categories.Misc, null)
        {
        }

        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetFields()
        {
            // Built fresh on each call, so no descriptor array is shared between callers.
            Ixnedex.Host.MessageFramework.IFieldDescriptor[] fields = new Ixnedex.Host.MessageFramework.IFieldDescriptor[1];
            fields[0] = new BeltaraAttributeValuePowerMonVcc_VccFieldDescriptor();
            return fields;
        }
    }
}
