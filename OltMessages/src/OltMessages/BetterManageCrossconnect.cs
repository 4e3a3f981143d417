/*
 * Describes a crossconnect request between two links for the AutoPackMessage base, which works
 * from the attributed fields. Each SetTo method passes a type and message id to SetType. All three
 * pass MessageTypes.Add, and only the id differs.
 */
using AutoPacker;
using OltCommunicationLib;
using Utilities;

namespace OltMessages
{
    public class BetterManageCrossconnect : AutoPackMessage, IAddMessage, IDeleteMessage, IGetMessage
    {
        public void SetToAddMessage()
        {
            SetType(MessageTypes.Add, MessageIds.AddLinkCrossconnect);
        }
        public void SetToDeleteMessage()
        {
            SetType(MessageTypes.Add, MessageIds.DeleteLinkCrossconnect);
        }
        public void SetToGetMessage()
        {
            SetType(MessageTypes.Add, MessageIds.GetLinkCrossconnect);
        }

        /// <summary>
        /// Both fields start at MacAddress.Default, so an instance left unset carries the default
        /// address in each.
        /// </summary>
        [MessageField(PackAttributes.ComparisonHard)]
        public MacAddress linkToLinkTo = MacAddress.Default;
        [MessageField(PackAttributes.NoMismatchException | PackAttributes.NoAutoTestException | PackAttributes.SendValueReturnUnPack)]
        public MacAddress linkLabel = MacAddress.Default;
    }
}
