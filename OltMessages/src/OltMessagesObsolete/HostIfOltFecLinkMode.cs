/*
 * Get or Set request for FEC link modes on one link, given by MAC address, with separate upstream
 * and downstream FecLinkMode bytes. It reaches the OltMessages base types, interfaces and
 * MessageIds through fully qualified names.
 */
namespace OltMessagesObsolete
{
    using System;
    public class HostIfOltFecLinkMode : OltMessages.AutoPackMessage, OltMessages.IGetMessage, OltMessages.ISetMessage
    {
        [AutoPacker.MessageField(AutoPacker.MessageFieldAttribute.MacAddress)]
        public Utilities.MacAddress link = Utilities.MacAddress.Default;
        /// <summary>
        /// Each direction is encoded as one byte, upstream first, then downstream.
        /// </summary>
        [AutoPacker.MessageField(AutoPacker.MessageFieldAttribute.Byte)]
        public FecLinkMode upstream;
        [AutoPacker.MessageField(AutoPacker.MessageFieldAttribute.Byte)]
        public FecLinkMode downstream;
        public void SetToGetMessage()
        {
            this.SetType(AutoPacker.MessageTypes.Get, OltMessages.MessageIds.GetOltFecLinkMode);
        }
        
        public void SetToSetMessage()
        {
            this.SetType(AutoPacker.MessageTypes.Set, OltMessages.MessageIds.SetOltFecLinkMode);
        }
    }
}
