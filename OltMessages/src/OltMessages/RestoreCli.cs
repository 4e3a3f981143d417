/*
 * A get message with no body whose constructor sets the restore-host id.
 */
using AutoPacker;

namespace OltMessages
{
    public class RestoreCli : AutoPackMessage
    {
        public RestoreCli()
        {
            SetType(MessageTypes.GetMessage, MessageIds.TelbezoRestoreHost);
        }
    }
}
