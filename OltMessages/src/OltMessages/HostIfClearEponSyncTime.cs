/*
 * A message fixed in its constructor as an autonomous message with the ClearEponSyncTime id. It
 * carries one EPON port label that defaults to a new MacAddress and port 0.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class HostIfClearEponSyncTime : AutoPackMessage
    {
        public HostIfClearEponSyncTime()
        {
            SetType(MessageTypes.AutonomousMessage, MessageIds.ClearEponSyncTime);
        }

        [MessageField(PackAttributes.NoUserDefined | PackAttributes.AllowAddresses | PackAttributes.IgnoreMsgLength)]
        public PortLabel epon = new PortLabel(new MacAddress(), 0);
    }
}
