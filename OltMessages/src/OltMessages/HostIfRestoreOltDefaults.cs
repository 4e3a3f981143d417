/*
 * Field-less message whose constructor sets a global general type with the restore-defaults id.
 */
using AutoPacker;

namespace OltMessages
{
    public class HostIfRestoreOltDefaults : AutoPackMessage
    {
        public HostIfRestoreOltDefaults()
        {
            SetType(MessageTypes.General | MessageTypes.Global, MessageIds.RestoreOltDefaults);
        }
    }
}
