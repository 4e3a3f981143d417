/*
 * OLT-wide setting for additional VLAN ethertypes, sent as a get or a set through the SetTo
 * methods; upstream and downstream are enums, and the two ethertypes are 16-bit words.
 */
using AutoPacker;

namespace OltMessages
{
    public class HostIfOltAdditionalVlanEthertype : AutoPackMessage, ISetMessage, IGetMessage
    {
        [MessageField(PackAttributes.Enum | PackAttributes.NoMarshal)]
        public AdditionalVlanEthertypeUpstream upstream;

        [MessageField(PackAttributes.Enum | PackAttributes.NoMarshal)]
        public AdditionalVlanEthertypeDownstream downstream;

        /// <summary>
        /// Each ethertype is packed as a 16-bit word covering 0x0000 to 0xFFFF.
        /// </summary>
        [MessageField(PackAttributes.Word | PackAttributes.NoMarshal)]
        public ushort sVlanEthertype;

        [MessageField(PackAttributes.Word | PackAttributes.NoMarshal)]
        public ushort cVlanEthertype;

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Resource | MessageTypes.OLTSpecific, MessageIds.GetOltVlanEthertype);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetOnePart | MessageTypes.OLTSpecific, MessageIds.SetOltVlanEthertype);
        }
    }
}
