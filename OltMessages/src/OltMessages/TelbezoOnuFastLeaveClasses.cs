/*
 * Covers the fast-leave feature on one ONU. HostIfGetOnuFastLeaveAbility fixes a Get request in
 * its constructor. HostIfOnuFastLeaveState switches between a Get of TelbezoGetOnuFastLeaveState
 * and a Set of TelbezoSetOnuFastLeaveControl through its two methods. Both classes start with onu
 * as a new MacAddress rather than MacAddress.Default.
 */
using OltCommunicationLib;
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class HostIfGetOnuFastLeaveAbility : AutoPackMessage
    {
        public HostIfGetOnuFastLeaveAbility()
        {
            SetType(MessageTypes.Request | MessageTypes.Get, MessageIds.TelbezoGetOnuFastLeaveAbility);
        }

        [MessageField(PackAttributes.Pack_MultipleOf8 | PackAttributes.HideFromCliPrintout)]
        public MacAddress onu = new MacAddress();
        [MessageField(PackAttributes.Pack_4_Bytes)]
        public OnuFastLeaveAbility ability;
    }

    public class HostIfOnuFastLeaveState : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToGetMessage()
        {
            SetType(MessageTypes.Request | MessageTypes.Get, MessageIds.TelbezoGetOnuFastLeaveState);
        }
        public void SetToSetMessage()
        {
            SetType(MessageTypes.Request | MessageTypes.Set, MessageIds.TelbezoSetOnuFastLeaveControl);
        }

        [MessageField(PackAttributes.Pack_MultipleOf8 | PackAttributes.HideFromCliPrintout)]
        public MacAddress onu = new MacAddress();
        [MessageField(PackAttributes.Pack_4_Bytes)]
        public OnuFastLeaveState state;
    }
}
