/*
 * One message class both reads and sets the host OAM debug state of a link. SetToGetMessage or
 * SetToSetMessage picks the command type and id before sending, with debugOn carrying the value.
 */
using System;
using AutoPacker;

namespace OltMessages
{
    public class ManageHostOamDebug : AutoPackMessage, IGetMessage, ISetMessage
    {
        #region messageFields
        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.LINK_ADDRESS)]
        public Utilities.MacAddress linkMac = Utilities.MacAddress.Default;

        [MessageField(PackAttributes.NETWORK_ORDER | PackAttributes.PORT_1)]
        public Byte debugOn; 
        #endregion

        public void SetToGetMessage()
        {
           SetType(MessageTypes.GetCommand, MessageIds.GetHostOamDebug);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetCommand, MessageIds.SetHostOamDebug);
        }
    }
}
