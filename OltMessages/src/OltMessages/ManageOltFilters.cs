/*
 * Defines the messages that set, delete and read filters on the OLT side. BetterOltFiltersMessage
 * carries a counted array of filter lists; for delete and get it sets filterCount to one through
 * the shared length helper before setting the type. HostIfFiltersOltSetDelete sends a single
 * FilterRule. HostIfFiltersOltGet reads back an array of rules along with a separate count. All
 * three use the same set of OLT filter ids.
 */
using System;
using AutoPacker;
using Utilities;
using OltCommunicationLib;
using System.Reflection;

namespace OltMessages
{
    /// <summary>
    /// Same fields and steps as BetterOnuFiltersMessage; only the OLT filter ids passed to SetType
    /// differ.
    /// </summary>
    public class BetterOltFiltersMessage : AutoPackMessage, ISetMessage, IDeleteMessage, IGetMessage,ICanSetCountAndArrayLength
    {
        [MessageField(PackAttributes.Default)]
        public TaggedLabel entity =  new OltTaggedLogicalLinkLabel (new MacAddress(0));
        [MessageField(PackAttributes.Get | PackAttributes.Count)]
        public ushort filterCount = 0;
        [MessageField(PackAttributes.GetSet)]
        public BetterFilterList[] filters = new BetterFilterList[0];

        public void SetToDeleteMessage()
        {
            // The helper receives the count field by name, so this string must match filterCount
            // exactly.
            SetLength("filterCount", 1);
            SetType(MessageTypes.DeleteOnuLink,  OltMessages.MessageIds.DeleteOltFilter);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetLink,  OltMessages.MessageIds.SetOltFilter);
        }

        public void SetToGetMessage()
        {
            SetLength("filterCount", 1);
            SetType(MessageTypes.GetOrResponse,  OltMessages.MessageIds.GetOltFilter);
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


    /// <summary>
    /// Has no constructor, so SetToSetMessage or SetToDeleteMessage must be called to give it a
    /// type. Both operations send the same entity and rule; only the type and id differ.
    /// </summary>
    public class HostIfFiltersOltSetDelete : AutoPackMessage, ISetMessage, IDeleteMessage
    {
        [MessageField(PackAttributes.Default)]
        public TaggedLabel entity =  new OltTaggedLogicalLinkLabel (MacAddress.Default);
        [MessageField(PackAttributes.GetSet)]
        public FilterRule rule = new FilterRule();

        #region IManageFilters Members

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetLink, OltMessages.MessageIds.SetOltFilter);
        }

        public void SetToDeleteMessage()
        {
            SetType(MessageTypes.DeleteOnuLink, OltMessages.MessageIds.DeleteOltFilter);
        }

        #endregion
    }
    /// <summary>
    /// No constructor here calls SetToGetMessage, so it must be called before sending to give the
    /// message its type.
    /// </summary>
    public class HostIfFiltersOltGet : AutoPackMessage, IGetMessage, ICanSetCountAndArrayLength
    {
        [MessageField(PackAttributes.Default)]
        public TaggedLabel entity =  new OltTaggedLogicalLinkLabel (MacAddress.Default);
        [MessageField(PackAttributes.GetSet)]
        public FilterRule[] rules = new FilterRule[0];
        // since auto packer is so cool, we don't need this field at all
        // it will figure it out.... but whatever, for backwards compat, we'll keep it.
        [MessageField(PackAttributes.GetSet | PackAttributes.Get)]
        public UInt16 ruleCount = 0;

        #region ICanSetCountAndArrayLength Members


        public void SetLength(FieldInfo fiToSet, int newLength)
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
            SetType(MessageTypes.GetOrResponse, OltMessages.MessageIds.GetOltFilter);
        }

        #endregion

    }
}
