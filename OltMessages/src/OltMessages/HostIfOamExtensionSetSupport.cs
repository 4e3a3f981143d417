/*
 * Reads or writes whether an OAM extension set is supported on an OLT. No constructor sets the
 * header, so it is set by calling SetToGetMessage or SetToSetMessage. tlv starts as an
 * OamExtensionSetTlvStd whose only preset value is the base default type.
 */
using OltCommunicationLib;
using AutoPacker;
using Utilities;

namespace OltMessages
{
    #region HostIfOamExtensionSetSupport
    public class HostIfOamExtensionSetSupport : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToGetMessage()
        {
            SetType(MessageTypes.Request | MessageTypes.Get, MessageIds.GetOamExtSetSupport);
        }
        public void SetToSetMessage()
        {
            SetType(MessageTypes.Request | MessageTypes.Set, MessageIds.SetOamExtSetSupport);
        }

        [MessageField(PackAttributes.Pack_MultipleOf8 | PackAttributes.HideFromCliPrintout)]
        public TaggedLabel olt = new TaggedOltLabel(MacAddress.Default);
        [MessageField(PackAttributes.Pack_MultipleOf8)]
        public OamExtensionSetTlv tlv = new OamExtensionSetTlvStd();
    }
    #endregion
}
