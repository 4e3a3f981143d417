/*
 * Requests the dynamic MAC entries learned on one OLT link, which is named by its MAC address.
 * Both constructors set the get-or-response type and the GetOltDynamicEntries id, so a new
 * instance is ready to send. The entries array and entryCount are marked GetSet. The SetLength
 * overloads pass this instance to the shared length helper, so the array and its count can be
 * resized together.
 */
using System;
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class GetOltDynamicEntriesMessage : AutoPackMessage,IGetMessage,ICanSetCountAndArrayLength
    {
        [MessageField(PackAttributes.Default)]
        public MacAddress linkToGet = MacAddress.Default;
        [MessageField(PackAttributes.GetSet)]
        public MacAddress[] entries = new MacAddress[0];
        [MessageField(PackAttributes.GetSet | PackAttributes.Get)]
        public UInt16 entryCount;

        public GetOltDynamicEntriesMessage(MacAddress linkMac)
        {
            this.linkToGet = linkMac;
            SetToGetMessage();
        }


        public GetOltDynamicEntriesMessage()
        {
            SetToGetMessage();
        }

        #region ICanSetCountAndArrayLength Members

        public void SetLength(System.Reflection.FieldInfo fiToSet, int newLength)
        {
            ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
        }

        public void SetLength(string countFieldName, int newLength)
        {
            ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
        }

        #endregion

        #region IGetMessage Members

        public void SetToGetMessage()
        {
            SetType(MessageTypes.GetOrResponse, OltMessages.MessageIds.GetOltDynamicEntries);
        }

        #endregion

    }
}
