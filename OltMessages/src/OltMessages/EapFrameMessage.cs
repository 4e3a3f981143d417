/*
 * Sends a raw EAP frame to one logical link through the AutoPackMessage base. The constructor
 * fixes the type to Get with the TransmitEAPFrame id. The two SetLength overloads pass length
 * changes for fields such as eapBytes to ICanGetSetLengthHelper.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class EapFrameMessage : AutoPackMessage, ICanSetCountAndArrayLength
    {
        public void SetLength(System.Reflection.FieldInfo fiToSet, int newLength)
        {
            ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
        }

        public void SetLength(string countFieldName, int newLength)
        {
            ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
        }

        [MessageField(PackAttributes.ComparisonHard)]
        public MacAddress llidToEapTo = MacAddress.Default;
        [MessageField(PackAttributes.HasAutoTestValue | PackAttributes.HasArrayLengthForDisplay | PackAttributes.SendValueReturnUnPack)]
        public byte[] eapBytes = new byte[0];

        public EapFrameMessage()
        {
            SetType(MessageTypes.Get, MessageIds.TransmitEAPFrame);
            llidToEapTo = MacAddress.Default;
        }

        public EapFrameMessage(MacAddress onuToUpgrade) : this()
        {
            // Copies the given address into a new MacAddress after the chained parameterless
            // constructor has set the type.
            llidToEapTo = new MacAddress(onuToUpgrade);
        }
    }
}
