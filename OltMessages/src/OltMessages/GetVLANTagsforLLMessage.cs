/*
 * Queries the VLAN tags assigned to one logical link through the AutoPackMessage base. count is
 * flagged as the counter field and VLANTags as the array. Both stay zero or empty until a reply is
 * unpacked.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class GetVLANTagsforLLMessage : AutoPackMessage, IGetMessage
    {
        [MessageField(PackAttributes.CounterField | PackAttributes.SendValueReturnUnPack | PackAttributes.HasArrayLengthForDisplay)]
        public ushort count;
        [MessageField(PackAttributes.ComparisonHard)]
        public MacAddress linkToGet = MacAddress.Default;
        [MessageField(PackAttributes.NoMismatchException | PackAttributes.NoAutoTestException | PackAttributes.SendValueReturnUnPack)]
        public VLANTag[] VLANTags = new VLANTag[0];

        public GetVLANTagsforLLMessage(MacAddress linkToGet)
        {
            this.linkToGet = linkToGet;
        }

        /// <summary>
        /// Neither constructor calls SetToGetMessage, so the type and id are set only when that
        /// method is invoked.
        /// </summary>
        public GetVLANTagsforLLMessage() { }

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Get, MessageIds.GetVLANTagsforLogicalLink);
        }
    }
}
