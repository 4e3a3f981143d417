/*
 * Gets, sets or deletes the priority settings of one VLAN on a link through the AutoPackMessage
 * base. vlanID and upstreamCos are flagged SendValueReturnUnPack. The four downstream and ToS
 * fields are flagged DisplayField with NoMismatchException, and link is flagged ComparisonHard.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class ManagePriorityVlan : AutoPackMessage, IGetMessage, ISetMessage, IDeleteMessage
    {
        [MessageField(PackAttributes.NoMismatchException | PackAttributes.NoAutoTestException | PackAttributes.SendValueReturnUnPack)]
        public ushort vlanID;
        [MessageField(PackAttributes.NoMismatchException | PackAttributes.NoAutoTestException | PackAttributes.SendValueReturnUnPack)]
        public byte upstreamCos;
        /// <summary>
        /// These four bytes carry DisplayField and NoMismatchException only, without the send flag
        /// used on vlanID and upstreamCos.
        /// </summary>
        [MessageField(PackAttributes.DisplayField | PackAttributes.NoMismatchException)]
        public byte switchOnTosOrCos;
        [MessageField(PackAttributes.DisplayField | PackAttributes.NoMismatchException)]
        public byte minPriDownstream;
        [MessageField(PackAttributes.DisplayField | PackAttributes.NoMismatchException)]
        public byte maxPriDownstream;
        [MessageField(PackAttributes.DisplayField | PackAttributes.NoMismatchException)]
        public byte transmitNonTosFrames;
        [MessageField(PackAttributes.ComparisonHard)]
        public MacAddress link = MacAddress.Default;

        /// <summary>
        /// A new instance is a get request until SetToSetMessage or SetToDeleteMessage is called.
        /// </summary>
        public ManagePriorityVlan()
        {
            SetToGetMessage();
        }

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Get, MessageIds.GetPriorityVLAN);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.Set, MessageIds.SetPriorityVLAN);
        }

        public void SetToDeleteMessage()
        {
            SetType(MessageTypes.Delete, MessageIds.DeletePriorityVLAN);
        }
    }
}
