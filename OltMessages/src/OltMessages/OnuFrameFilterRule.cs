/*
 * Defines ONU frame filter rules in two styles. OnuRuleSection and OnuRuleClause read themselves
 * from a BinaryReader and write themselves to a BigEndianBinaryWriter in the same field order. A
 * section carries a clause count followed by that many clauses. Both classes provide Clone, a
 * hex-formatted description and a field-by-field Equals. BetterOnuRuleClause instead uses
 * attribute-driven packing and supplies an ordering for sorting.
 */
using System;
using AutoPacker;
using System.IO;
using Utilities;
using OltCommunicationLib;

namespace OltMessages
{
    /// <summary>
    /// On the wire a section is 6 header bytes (flags, precedence, action, a two-byte parameter,
    /// clause count) plus 10 bytes per clause, so a section with two clauses is 26 bytes.
    /// </summary>
    public class OnuRuleSection : ICloneable
    {
        public byte RuleFlags;
        public byte Precedence;
        public byte Action;
        public ushort ActionParameter;
        public byte NumberOfClauses;
        public OnuRuleClause[] Clauses;

        /// <summary>
        /// Starts with a single empty clause and a matching count of 1.
        /// </summary>
        public OnuRuleSection()
        {
            Clauses = new OnuRuleClause[1];
            NumberOfClauses = 1;
            Clauses[0] = new OnuRuleClause();
        }

        public OnuRuleSection(BinaryReader b)
        {
            RuleFlags = b.ReadByte();
            Precedence = b.ReadByte();
            Action = b.ReadByte();
            ActionParameter = b.ReadUInt16();
            NumberOfClauses = (byte)b.ReadByte();
            // The reader sizes Clauses from the count byte, so a count of 0 yields an empty array.
            this.Clauses = new OnuRuleClause[NumberOfClauses];
            for (int i = 0; i < NumberOfClauses; i++)
                Clauses[i] = new OnuRuleClause(b);
        }

        public void PutSectionIntoWriter(BigEndianBinaryWriter b)
        {
            b.Write(RuleFlags);
            b.Write(Precedence);
            b.Write(Action);
            b.Write(ActionParameter);
            b.Write(NumberOfClauses);
            // Writes every element of Clauses after writing NumberOfClauses, so the two must agree
            // for a reader to parse the result.
            foreach (OnuRuleClause orc in Clauses)
            {
                orc.PutClauseIntoWriter(b);
            }
        }

        #region ICloneable members
        /// <summary>
        /// Copies the header fields and the Clauses array. Array.Clone is shallow, so the copy
        /// shares the same OnuRuleClause objects with the original.
        /// </summary>
        public Object Clone()
        {
            OnuRuleSection newVal = new OnuRuleSection();
            newVal.RuleFlags = this.RuleFlags;
            newVal.Precedence = this.Precedence;
            newVal.Action = this.Action;
            newVal.ActionParameter = this.ActionParameter;
            newVal.NumberOfClauses = this.NumberOfClauses;
            newVal.Clauses = (OnuRuleClause[])this.Clauses.Clone();
            return (Object)newVal;
        }
        #endregion

        public string GetDescription()
        {
            string ret = "";
            // Values format in hexadecimal, so a precedence of 10 prints as "A".
            ret += "\tRule Flags : " + RuleFlags.ToString("X");
            ret += "\n\tPrecedence : " + Precedence.ToString("X");
            ret += "\n\tAction : " + Action.ToString("X");
            ret += "\n\tAction parameter : " + ActionParameter.ToString("X");
            ret += "\n\tNumber of clauses : " + NumberOfClauses.ToString("X");
            for (int i = 0; i < NumberOfClauses; i++)
            {
                ret += "\n\tClause # " + (i + 1) + "\n\t" + Clauses[i].GetDescription();
            }
            return ret;
        }

        #region equals and get hash code (experimental, this was the quickest way to compare two onu rule sections, but hash codes have not been tested)
        /// <summary>
        /// A null argument returns false. Any other argument is cast to OnuRuleSection, and then
        /// the header fields are compared one by one.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            OnuRuleSection ors = (OnuRuleSection)obj;

            if (RuleFlags != ors.RuleFlags)
                return false;
            if (Precedence != ors.Precedence)
                return false;
            if (Action != ors.Action)
                return false;
            if (ActionParameter != ors.ActionParameter)
                return false;
            if (NumberOfClauses != ors.NumberOfClauses)
                return false;
            // Compares clauses pairwise through object.Equals, which reaches OnuRuleClause.Equals.
            // Only the first NumberOfClauses entries are checked.
            for (int i = 0; i < NumberOfClauses; i++)
                if (!object.Equals(Clauses[i], ors.Clauses[i]))
                    return false;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }

    /// <summary>
    /// A clause is 10 bytes: a field select byte, an eight-byte match value and an operator byte.
    /// </summary>
    public class OnuRuleClause : ICloneable
    {
        public byte FieldSelect;
        public ulong MatchValue;
        public byte Operator;

        public OnuRuleClause()
        {
        }

        public OnuRuleClause(BinaryReader b)
        {
            FieldSelect = b.ReadByte();
            MatchValue = b.ReadUInt64();
            Operator = b.ReadByte();
        }

        public void PutClauseIntoWriter(BigEndianBinaryWriter b)
        {
            b.Write(FieldSelect);
            b.Write(MatchValue);
            b.Write(Operator);
        }

        #region ICloneable members
        /// <summary>
        /// All three fields are value types, so this copy is fully independent of the original.
        /// </summary>
        public Object Clone()
        {
            OnuRuleClause newVal = new OnuRuleClause();
            newVal.FieldSelect = FieldSelect;
            newVal.MatchValue = MatchValue;
            newVal.Operator = Operator;
            return (Object)newVal;
        }
        #endregion

        public string GetDescription()
        {
            string ret = "";
            ret += "\tField Select : " + FieldSelect.ToString("X");
            ret += "\n\t\tMatchValue : " + MatchValue.ToString("X");
            ret += "\n\t\tOperator : " + Operator.ToString("X");
            return ret;
        }

        #region equals and get hash code (experimental, this was the quickest way to compare two onu rule clauses, but hash codes have not been tested)

        /// <summary>
        /// Two clauses are equal when field select, match value and operator all match; a null
        /// argument returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            OnuRuleClause orc = (OnuRuleClause)obj;

            if (FieldSelect != orc.FieldSelect)
                return false;
            if (MatchValue != orc.MatchValue)
                return false;
            if (Operator != orc.Operator)
                return false;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }

	/// <summary>
	/// A clause whose three fields are packed through MessageField attributes instead of
	/// hand-written reader and writer code.
	/// </summary>
	public class BetterOnuRuleClause : AutoPackable, IComparable
	{
		[MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write)]
		public OnuFieldSelect fieldSelect;

		[MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write)]
		public UInt64 lookupValue;

		[MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write)]
		public FilterOperators op;


		public BetterOnuRuleClause()
		{
		}
		public BetterOnuRuleClause(OnuFieldSelect fieldSelect, UInt64 lookUpVal, FilterOperators op) // such a constructor doesn't align neatly with the message encoding/decoding, but it'll make configuration cleaner
		{
			this.fieldSelect = fieldSelect;
			this.lookupValue = lookUpVal;
			this.op = op;
		}

		public string MessageData()
		{
			string ret = "";
			ret += "\tField Select : " + this.fieldSelect;
			ret += "\n\t\tMatchValue : " + this.lookupValue;
			ret += "\n\t\tOperator : " + this.op;
			return ret;
		}

		#region IComparable Members

		/// <summary>
		/// Orders by fieldSelect, then lookupValue, then op. Two clauses with the same fieldSelect
		/// and lookup values 5 and 9 compare as negative without looking at op. An argument that is
		/// null or not a BetterOnuRuleClause throws.
		/// </summary>
		public int CompareTo(object obj)
		{
			BetterOnuRuleClause other = obj as BetterOnuRuleClause;
			if (other == (PackedBase)null)
				throw new Exception("Can only compare BetterOnuRuleClauses to other BetterOnuRuleClauses");
			int diff = fieldSelect.CompareTo(other.fieldSelect);
			if (diff != 0)
				return diff;
			diff = lookupValue.CompareTo(other.lookupValue);
			if (diff != 0)
				return diff;
			return op.CompareTo(other.op);
		}

		#endregion
	}
}
