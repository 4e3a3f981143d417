/*
 * Holds two get requests for the static MAC entries of an OLT link, and both use the
 * GetOltStaticEntries id with the get-or-response type. GetOltStaticEntriesMessage sets its type
 * in both constructors and can be resized through the shared length helper.
 * HostIfGetOltStaticBridgingEntry sets the same type in its constructor but has no SetLength
 * methods.
 */
using System;
using AutoPacker;
using Utilities;
namespace OltMessages
{
    // This is a backwards compatibility thing
    public class GetOltStaticEntriesMessage : AutoPackMessage,ICanSetCountAndArrayLength,IGetMessage
    {

        [MessageField(PackAttributes.GetSet | PackAttributes.Get)]
        public UInt16 entryCount = 0;
        [MessageField(PackAttributes.Default)]
        public MacAddress linkToGet = MacAddress.Default;
        [MessageField(PackAttributes.GetSet)]
        public MacAddress[] entries = new MacAddress[0];

        public GetOltStaticEntriesMessage(MacAddress linkMac)
        {
            this.linkToGet = linkMac;
            SetToGetMessage();
        }
        public GetOltStaticEntriesMessage()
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
            SetType(MessageTypes.GetOrResponse, OltMessages.MessageIds.GetOltStaticEntries);
        }

        #endregion
    }
    /// <summary>
    /// Carries the same three fields as GetOltStaticEntriesMessage under other names, declared in a
    /// different order: link, entries, count, instead of count, link, entries.
    /// </summary>
    public class HostIfGetOltStaticBridgingEntry : AutoPackMessage
    {
        [MessageField(PackAttributes.Default)]
        public MacAddress link = MacAddress.Default;
        [MessageField(PackAttributes.GetSet)]
        public MacAddress[] entries = new MacAddress[0];
        [MessageField(PackAttributes.GetSet | PackAttributes.Get)]
        public UInt16 entryCount = 0;
        public HostIfGetOltStaticBridgingEntry()
        {
            this.SetType( MessageTypes.GetOrResponse, OltMessages.MessageIds.GetOltStaticEntries);
        }
    }
}
