/*
 * Defines the response leaves for extended get requests. Each class is tagged with the leaf value
 * that selects it, and every class except the filter table adds one ulong after the inherited
 * header. The filter-table leaf instead holds an array of AdvOnuOamRule, each with its own count
 * and AdvOnuRuleClause array. AdvOnuRuleClause compares and tests equality by its three field
 * values rather than by reference.
 */
using System;
using AutoPacker;

namespace PrivaTo
{
    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrTxOamFrame)]
    public class BeltaraExtGetResponseLeafTxOamFrame : BeltaraExtGetResponse
    {
        [MessageField(0x20BC)]
        public ulong txOamFrame;
    }

    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrTxLaserBias)]
    public class BeltaraExtGetResponseLeafTxLaserBias : BeltaraExtGetResponse
    {
        [MessageField(0x20BC)]
        public ulong txLaserBias;
    }

    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrTxFrame128_255)]
    public class BeltaraExtGetResponseLeafTxFrame128_255 : BeltaraExtGetResponse
    {
        [MessageField(0x20BC)]
        public ulong txFrame128_255;
    }

    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrTxFrame512_1023)]
    public class BeltaraExtGetResponseLeafTxFrame512_1023 : BeltaraExtGetResponse
    {
        [MessageField(0x20BC)]
        public ulong txFrame512_1023;
    }

    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrTxDelay)]
    public class BeltaraExtGetResponseLeafTxDelay : BeltaraExtGetResponse
    {
        [MessageField(0x20BC)]
        public ulong txDelay;
    }

    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrTxBytesDelayed)]
    public class BeltaraExtGetResponseLeafTxBytesDelayed : BeltaraExtGetResponse
    {
        [MessageField(0x20BC)]
        public ulong txBytesDelayed;
    }

    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrRxMpcpGates)]
    public class BeltaraExtGetResponseLeafRxMpcpGates : BeltaraExtGetResponse
    {
        [MessageField(0x20BC)]
        public ulong rxMpcpGates;
    }

    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrRxLengthErr)]
    public class BeltaraExtGetResponseLeafRxLengthErr : BeltaraExtGetResponse
    {
        [MessageField(0x20BC)]
        public ulong rxLengthErr;
    }

    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamNewExtAttrUpFilterTbl)]
    public class BeltaraExtGetResponseLeafNewUpFilterTbl : BeltaraExtGetResponse
    {
        /// <summary>
        /// No count field precedes this array, unlike the clauses inside each rule.
        /// </summary>
        [MessageField(0x220FC)]
        public AdvOnuOamRule[] rules = new AdvOnuOamRule[0];
    }

    public class AdvOnuOamRule : AutoPackable
    {
        [MessageField(0x20BC)]
        public byte direction;
        [MessageField(0x20BC)]
        public OnuRulesFlags flags;
        [MessageField(0x20BC)]
        public UInt16 actionParam;
        [MessageField(0x20BC)]
        public UInt16 something;
        [MessageField(0x20BC)]
        public byte somethingElse;
        [MessageField(0x20BC)]
        public byte precidence;
        [MessageField(0x20BC)]
        public RuleAction action;
        /// <summary>
        /// Declared right before clauses and with a different MessageField value from its
        /// neighbours; keep the two adjacent when editing.
        /// </summary>
        [MessageField(0x120BC)]
        public byte clauseCount;
        [MessageField(0x20BC)]
        public AdvOnuRuleClause[] clauses = new AdvOnuRuleClause[0];
    }

    public class AdvOnuRuleClause : AutoPackable, IComparable
    {
        [MessageField(0x20BC)]
        public OnuFieldSelect fieldSelect;
        [MessageField(0x20BC)]
        public UInt64 lookupValue;
        [MessageField(0x20BC)]
        public RuleOperator op;

        public AdvOnuRuleClause() : base() {}

        /// <summary>
        /// Sets all three compared fields in one call; the parameterless constructor leaves them at
        /// their defaults.
        /// </summary>
        public AdvOnuRuleClause(OnuFieldSelect fs, UInt64 lookupValue, RuleOperator op)
            : base()
        {
            this.fieldSelect = fs;
            this.lookupValue = lookupValue;
            this.op = op;
        }


        #region IComparable Members

        /// <summary>
        /// Orders clauses by fieldSelect, then lookupValue, then op, and returns at the first field
        /// that differs. Null or any non-clause object gives 1, so this clause sorts after it.
        /// Example: with equal fieldSelect, lookupValues 5 and 7 give -1 whatever the ops are. Only
        /// all three fields equal gives 0, which Equals relies on.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null || !(obj is AdvOnuRuleClause))
                return 1;
            AdvOnuRuleClause c = obj as AdvOnuRuleClause;
            if (this.fieldSelect > c.fieldSelect)
                return 1;
            else if (this.fieldSelect < c.fieldSelect)
                return -1;
            if (this.lookupValue > c.lookupValue)
                return 1;
            else if (this.lookupValue < c.lookupValue)
                return -1;
            if (this.op > c.op)
                return 1;
            else if (this.op < c.op)
                return -1;
            return 0;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Defined as the negation of !=, so two nulls give true and exactly one null gives false,
        /// without calling Equals on a null reference.
        /// </summary>
        public static bool operator ==(AdvOnuRuleClause c1, AdvOnuRuleClause c2)
        {
            return !(c2 != c1);
        }

        public static bool operator !=(AdvOnuRuleClause c1, AdvOnuRuleClause c2)
        {
            // Casting to object compares references, which avoids recursing into these overloaded
            // operators.
            if ((object)c1 == null && (object)c2 == null)
                return false;
            if ((object)c1 == null || (object)c2 == null)
                return true;
            return !c1.Equals(c2);
        }

        /// <summary>
        /// Value equality through CompareTo, so two separately built clauses with the same three
        /// fields are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is AdvOnuRuleClause))
                return false;
            AdvOnuRuleClause c = (AdvOnuRuleClause)obj;
            return this.CompareTo(c) == 0;
        }

        #endregion

    }



}
