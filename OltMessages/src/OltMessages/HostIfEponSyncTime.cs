/*
 * A get-or-set message that holds a 16-bit sync time and an EPON port label. The constructor sets
 * no type; SetToGetMessage and SetToSetMessage each choose the request type and its matching id.
 * Unlike the other port messages, the value field is declared before the label here.
 */
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace OltMessages
{
    public class HostIfEponSyncTime : AutoPackMessage, IGetMessage, ISetMessage
    {
        public HostIfEponSyncTime()
        {
        }

        [AutoPacker.MessageField(AutoPacker.PackAttributes.NoUserDefined)]
        public ushort syncTime;

        [AutoPacker.MessageField(AutoPacker.PackAttributes.NoUserDefined | AutoPacker.PackAttributes.AllowAddresses | AutoPacker.PackAttributes.IgnoreMsgLength)]
        public PortLabel epon = new PortLabel(new MacAddress(), 0);

        public void SetToGetMessage()
        {
            SetType(AutoPacker.MessageTypes.GetRequest, MessageIds.GetEponSyncTime);
        }

        public void SetToSetMessage()
        {
            SetType(AutoPacker.MessageTypes.SetRequest, MessageIds.SetEponSyncTime);
        }
    }
}
