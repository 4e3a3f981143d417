/*
 * Field-less message whose constructor sets a global general type with the enable-OLT id.
 */
using AutoPacker;

namespace OltMessages
{
    public class HostIfEnableOlt : AutoPackMessage
    {
        public HostIfEnableOlt()
        {
            SetType(MessageTypes.General | MessageTypes.Global, MessageIds.EnableOlt);
        }
    }
}
