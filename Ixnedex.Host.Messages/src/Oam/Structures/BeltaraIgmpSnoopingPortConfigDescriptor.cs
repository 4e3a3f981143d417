/*
 * Supplies the framework with the metadata for BeltaraIgmpSnoopingPortConfig. The constructor
 * names it and files it under Misc with no length-field info, and GetFields returns a fresh
 * two-element array of field descriptors on each call.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Lists the two fields in the same order as they are packed.
    /// </summary>
    internal class BeltaraIgmpSnoopingPortConfigDescriptor : Ixnedex.Host.MessageFramework.StructureDescriptor<BeltaraIgmpSnoopingPortConfig>
    {
        public BeltaraIgmpSnoopingPortConfigDescriptor() : 
                base("BeltaraIgmpSnoopingPortConfig", "Beltara IGMP Snooping Port Config", "", Categories.Misc, null)
        {
        }

        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetFields()
        {
            Ixnedex.Host.MessageFramework.IFieldDescriptor[] fields = new Ixnedex.Host.MessageFramework.IFieldDescriptor[2];
            // Reordering these entries without changing how BeltaraIgmpSnoopingPortConfig packs
            // would make this list disagree with the wire layout.
            fields[0] = new BeltaraIgmpSnoopingPortConfig_NumberOfIgmpGroupsFieldDescriptor();
            fields[1] = new BeltaraIgmpSnoopingPortConfig_RelativeQueueForClassificationFieldDescriptor();
            return fields;
        }
    }
}
