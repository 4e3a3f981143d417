/*
 * Requests clearing the allowed-ONU list of one OLT port. The constructor fixes the Set type, so
 * callers need no further type call.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class ClearAllowedOnuList : AutoPackMessage
    {
        public ClearAllowedOnuList()
            : base()
        {
            this.SetType(MessageTypes.Set, MessageIds.ClearAllowedOnuList);
        }

        [MessageField(PackAttributes.OltEntity)]
        public PortLabel OltPort = PortLabel.Default;
    }
}
