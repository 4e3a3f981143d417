/*
 * Lets the message framework read and set an IGMP snooping port setting's group count by field
 * name, with a spaced display label and no description.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class BeltaraIgmpSnoopingPortConfig_NumberOfIgmpGroupsFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<byte, BeltaraIgmpSnoopingPortConfig>
    {
        public BeltaraIgmpSnoopingPortConfig_NumberOfIgmpGroupsFieldDescriptor() : 
                base("NumberOfIgmpGroups", "Number Of IGMP Groups", "")
        {
        }

        public override byte GetValue(BeltaraIgmpSnoopingPortConfig parent)
        {
            return parent.NumberOfIgmpGroups;
        }

        public override void SetValue(BeltaraIgmpSnoopingPortConfig parent, byte value)
        {
            parent.NumberOfIgmpGroups = value;
        }
    }
}
