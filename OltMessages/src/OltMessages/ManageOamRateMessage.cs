/*
 * Gets or sets the OAM rate limits and timeout through the AutoPackMessage base. These are three
 * single-byte fields with no target label. SetToGetMessage or SetToSetMessage chooses the type and
 * id.
 */
using AutoPacker;

namespace OltMessages
{
    public class ManageOamRateMessage : AutoPackMessage, ISetMessage, IGetMessage, INoLabel
    {
        [MessageField(PackAttributes.NoMismatchException | PackAttributes.NoAutoTestException | PackAttributes.SendValueReturnUnPack)]
        public byte MinRate;
        [MessageField(PackAttributes.NoMismatchException | PackAttributes.NoAutoTestException | PackAttributes.SendValueReturnUnPack)]
        public byte MaxRate;
        [MessageField(PackAttributes.NoMismatchException | PackAttributes.NoAutoTestException | PackAttributes.SendValueReturnUnPack)]
        public byte OamTimeout;

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Get, MessageIds.GetOAMRate);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.Set, MessageIds.SetOAMRate);
        }
    }
}
