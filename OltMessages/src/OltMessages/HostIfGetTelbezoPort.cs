/*
 * Requests the state of one ONU port: the constructor fixes a Get request with the TelbezoGetPort
 * ID, and portState holds the returned status.
 */
using OltCommunicationLib;
using AutoPacker;
using Utilities;

namespace OltMessages
{
    #region HostIfGetTelbezoPort
    public class HostIfGetTelbezoPort : AutoPackMessage
    {
        public HostIfGetTelbezoPort()
        {
            SetType(MessageTypes.Request | MessageTypes.Get, MessageIds.TelbezoGetPort);
        }

        /// <summary>
        /// Left null until a caller assigns a port label.
        /// </summary>
        [MessageField(PackAttributes.Pack_MultipleOf8 | PackAttributes.HideFromCliPrintout)]
        public TelbezoPortLabelBase onuPort;
        [MessageField(PackAttributes.Pack_4_Bytes)]
        public TelbezoPortStatus portState;
    }
    #endregion
}
