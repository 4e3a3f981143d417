/*
 * Gets, adds or deletes classification rules on one ONU port. AddRule builds rules by growing the
 * rules array and its count byte together through SetLength, then filling the new last entry. Add
 * and delete both use MessageTypes.Set and differ only in the message id.
 */
using System;
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class TelbezoClassifcationMessage : AutoPackMessage, IGetMessage, IAddMessage, ICanSetCountAndArrayLength, IDeleteMessage
    {
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.Get, MessageIds.TelbezoGetClassification);
        }

        public void SetToAddMessage()
        {
            this.SetType(MessageTypes.Set, MessageIds.TelbezoAddClassificaiton);
        }

        public void SetToDeleteMessage()
        {
            this.SetType(MessageTypes.Set, MessageIds.TelbezoDeleteClassificaiton);
        }

        public void SetLength(System.Reflection.FieldInfo fiToSet, int newLength)
        {
            ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
        }

        public void SetLength(string countFieldName, int newLength)
        {
            ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
        }

        [MessageField(PackAttributes.OnuEntity)]
        public TelbezoPortLabelBase onuPort;

        [MessageField(PackAttributes.Data | PackAttributes.Count)]
        public byte numRules;

        [MessageField(PackAttributes.Data)]
        public HostTelbezoRule[] rules = new HostTelbezoRule[0];

        /// <summary>
        /// Relies on SetLength having updated numRules and resized rules, then writes at index
        /// numRules - 1. With two rules, the call raises the count to 3 and fills rules[2].
        /// </summary>
        public void AddRule(byte precedence, byte destQ, byte priMarking, params TelbezoRuleClause[] clauses)
        {
            SetLength("numRules", numRules + 1);
            rules[numRules - 1].precidence = precedence;
            rules[numRules - 1].destQ = destQ;
            rules[numRules - 1].priMarking = priMarking;
            // The count is a byte cast of the array length, so it matches only up to 255 clauses.
            rules[numRules - 1].clauseCount = (byte)clauses.Length;
            // The clauses are copied into a fresh array, so the caller's params array itself is
            // not kept.
            rules[numRules - 1].clauses = new TelbezoRuleClause[clauses.Length];
            for (int ii = 0; ii < clauses.Length; ii++)
            {
                rules[numRules - 1].clauses[ii] = clauses[ii];
            }
        }
    }
}
