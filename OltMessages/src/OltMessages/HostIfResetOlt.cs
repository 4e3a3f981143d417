/*
 * Field-less message whose constructor sets a global general type with the reset-OLT id.
 */
using AutoPacker;

namespace OltMessages
{
    public class HostIfResetOlt : AutoPackMessage
    {
        public HostIfResetOlt()
        {
            SetType(MessageTypes.General | MessageTypes.Global, MessageIds.ResetOlt);
        }
    }
}
