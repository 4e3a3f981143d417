/*
 * Gives the message framework named get and set access to the relative-queue byte of an IGMP
 * snooping port setting.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class BeltaraIgmpSnoopingPortConfig_RelativeQueueForClassificationFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<byte, BeltaraIgmpSnoopingPortConfig>
    {
        public BeltaraIgmpSnoopingPortConfig_RelativeQueueForClassificationFieldDescriptor() : 
                base("RelativeQueueForClassification", "Relative Queue For Classification", "")
        {
        }

        public override byte GetValue(BeltaraIgmpSnoopingPortConfig parent)
        {
            return parent.RelativeQueueForClassification;
        }

        public override void SetValue(BeltaraIgmpSnoopingPortConfig parent, byte value)
        {
            // Assigns through the property, so a changed value raises a change notification on the
            // parent.
            parent.RelativeQueueForClassification = value;
        }
    }
}
