/*
 * Field-less message whose constructor sets a global general type with the disable-OLT id.
 */
using AutoPacker;

namespace OltMessages
{
    public class HostIfDisableOlt : AutoPackMessage
    {
        public HostIfDisableOlt()
        {
            SetType(MessageTypes.General | MessageTypes.Global, MessageIds.DisableOlt);
        }
    }
}
