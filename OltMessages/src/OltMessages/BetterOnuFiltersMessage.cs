/*
 * Builds requests that set, delete or read the filter lists of an ONU-side entity. The caller
 * picks the operation with one of the SetTo methods, and each one sets the message type and id.
 * Delete and get first set filterCount to one through the shared length helper. Set leaves the
 * count and the filters array as the caller filled them.
 */
using AutoPacker;
using Utilities;
using System.Reflection;
using OltCommunicationLib;
namespace OltMessages
{
    public class BetterOnuFiltersMessage : AutoPackMessage, ISetMessage, IDeleteMessage, IGetMessage,ICanSetCountAndArrayLength
    {
        [MessageField(PackAttributes.Default)]
        public TaggedLabel entity = new OltTaggedLogicalLinkLabel(new MacAddress(0));
        [MessageField(PackAttributes.Get | PackAttributes.Count)]
        public ushort filterCount = 0;
        [MessageField(PackAttributes.GetSet)]
        public BetterFilterList[] filters = new BetterFilterList[0];

        public void SetToDeleteMessage()
        {
            // The helper gets the count field by its name as a string, so this literal must change
            // whenever filterCount is renamed.
            SetLength("filterCount", 1);
            SetType(MessageTypes.DeleteOnuLink,  OltMessages.MessageIds.DeleteOnuFilter);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetLink,  OltMessages.MessageIds.SetOnuFilter);
        }

        public void SetToGetMessage()
        {
            SetLength("filterCount", 1);
            SetType(MessageTypes.GetOrResponse,  OltMessages.MessageIds.GetOnuFilter);
        }

        public void SetLength(FieldInfo fiToSet, int newLength)
        {
            ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
        }
        public void SetLength(string countFieldName, int newLength)
        {
            ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
        }
    }
}
