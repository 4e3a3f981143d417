/*
 * Reads or deletes the PPPoE session entries kept for one link MAC. ManagePppoeEntriesMessage
 * carries the link and a variable-length array of PppoeEntry records. Its constructors set no
 * type, so SetToGetMessage or SetToDeleteMessage must run before sending. PppoeEntry implements
 * IComparable so the records can be sorted.
 */
using System;
using AutoPacker;
using Utilities;
using System.Reflection;
namespace OltMessages
{
    public class PppoeEntry : PackedClass,IComparable
    {
        public MacAddress ClientMac = MacAddress.Default;
        public UInt16 SessionId;
        public UInt16 Vid;

        #region IComparable Members

        /// <summary>
        /// Orders by Vid, then SessionId, then ClientMac. For example, Vid 10 session 5 against Vid
        /// 10 session 7 ties on Vid and gives a negative result from the session comparison. The
        /// argument must be a PppoeEntry; anything else leaves entry null, and the first comparison
        /// throws NullReferenceException.
        /// </summary>
        public int CompareTo(object obj)
        {
            PppoeEntry entry = obj as PppoeEntry;

            if (Vid != entry.Vid)
                return Vid.CompareTo(entry.Vid);
            if (SessionId != entry.SessionId)
                return SessionId.CompareTo(entry.SessionId);
            return ClientMac.CompareTo(entry.ClientMac);
        }

        #endregion
    }

    public class ManagePppoeEntriesMessage : AutoPackMessage,IGetMessage,IDeleteMessage,ICanSetCountAndArrayLength
    {
        public ManagePppoeEntriesMessage() { }
        public ManagePppoeEntriesMessage(MacAddress pLinkMac)
        {
            this.Link = pLinkMac;
        }
        #region IGetMessage Members

        public void SetToGetMessage()
        {
            SetType(MessageTypes.GetOrResponse,  OltMessages.MessageIds.GetPppoeEntries);
        }

        #endregion

        #region IDeleteMessage Members

        public void SetToDeleteMessage()
        {
            SetType(MessageTypes.DeleteOnuLink,  OltMessages.MessageIds.DelPppoeEntries);
        }

        #endregion

        #region ICanSetCount Members
        [MessageField(PackAttributes.Default)]
        public MacAddress Link = MacAddress.Default;
        [MessageField(PackAttributes.GetSet | PackAttributes.VariableLength)]
        public PppoeEntry[] Entries = new PppoeEntry[0];
        public void SetLength(FieldInfo fiToSet, int newLength)
        {
            ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
        }

        public void SetLength(string countFieldName, int newLength)
        {
            ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
        }
        #endregion

    }
}
