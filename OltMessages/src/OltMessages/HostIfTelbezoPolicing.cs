/*
 * Reads or writes policing settings for one ONU port, with the header chosen through
 * SetToGetMessage or SetToSetMessage. onuPort is null until a caller assigns it, and mode selects
 * the policing mode. cir and the two bucket fields are fixed three-byte arrays, zero in a fresh
 * instance.
 */
using OltCommunicationLib;
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class HostIfTelbezoPolicing : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToGetMessage()
        {
            SetType(MessageTypes.Request | MessageTypes.Get, MessageIds.TelbezoGetPolicing);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.Request | MessageTypes.Set, MessageIds.TelbezoSetPolicing);
        }

        [MessageField(PackAttributes.Pack_MultipleOf8 | PackAttributes.HideFromCliPrintout)]
        public TelbezoPortLabelBase onuPort;
        [MessageField(PackAttributes.Pack_4_Bytes)]
        public TelbezoPolicingModes mode;
        [MessageField(PackAttributes.Pack_4_Bytes)]
        public byte[] cir = new byte[3];
        [MessageField(PackAttributes.Pack_4_Bytes)]
        public byte[] policeBucket = new byte[3];
        [MessageField(PackAttributes.Pack_4_Bytes)]
        public byte[] extraBucket = new byte[3];
    }
}
