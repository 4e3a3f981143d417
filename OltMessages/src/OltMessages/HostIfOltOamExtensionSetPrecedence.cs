/*
 * Sets or reads the precedence of OAM extension sets on an OLT. Each
 * OamExtensionSetPrecedenceRecord pairs an extension-set type with a precedence byte. The message
 * carries a target label, a record count and the record array, and the SetTo methods choose get or
 * set.
 */
using System;
using AutoPacker;
using OltCommunicationLib;
using Utilities;

namespace OltMessages
{
    public class OamExtensionSetPrecedenceRecord : AutoPackable
    {
        [MessageField(PackAttributes.Enum | PackAttributes.NoMarshal)]
        public OamExtensionSetType type;

        [MessageField(PackAttributes.NoMarshal)]
        public byte precedence;
    }

    public class HostIfOltOamExtensionSetPrecedence : AutoPackMessage, IGetMessage, ISetMessage
    {
        /// <summary>
        /// target is declared as TaggedLabel but starts as a TaggedOltLabel wrapped around a new
        /// MacAddress.
        /// </summary>
        [MessageField(PackAttributes.TaggedOnuLabel | PackAttributes.NoMarshal)]
        public TaggedLabel target = new TaggedOltLabel(new MacAddress());

        /// <summary>
        /// Packed before the array and sizes it when a reply is read; keep it equal to
        /// precedenceRecords.Length when building a set.
        /// </summary>
        [MessageField(PackAttributes.MarshalAsIndexedByte | PackAttributes.NoMarshal | PackAttributes.CountField)]
        public byte recordCount;

        /// <summary>
        /// For example, an array of two records pairs with recordCount 2; because recordCount is a
        /// byte, it can count at most 255 records.
        /// </summary>
        [MessageField(PackAttributes.NoMarshal)]
        public OamExtensionSetPrecedenceRecord[] precedenceRecords = new OamExtensionSetPrecedenceRecord[0];

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Resource | MessageTypes.OLTSpecific, MessageIds.GetOltOamExtensionSetPrecedence);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetOnePart | MessageTypes.OLTSpecific, MessageIds.SetOltOamExtensionSetPrecedence);
        }
    }
}
