/*
 * Builds advanced ONU rule messages. HostIfOnuRulesAdvanced carries a port label, flags and a list
 * of AdvOnuRule entries. Each rule holds flags, a precidence byte, an action with its parameter,
 * and a list of AdvOnuRuleClause field tests. Both rule types define an ordering through
 * CompareTo, compare fields in declaration order, and build Equals, == and != on top of it, so
 * separately built objects with the same values count as equal. The message switches among get,
 * set and delete requests through its three SetTo methods.
 */
using AutoPacker;
using Utilities;
using System;
using OltMessages.HostUtilities;

namespace OltMessages
{
    public class AdvOnuRuleClause : AutoPackable, IComparable
    {
        [MessageField(PackAttributes.UnsignedByte)]
        public OnuFieldSelect fieldSelect;

        [MessageField(PackAttributes.UnsignedLong)]
        public ulong lookupValue;

        [MessageField(PackAttributes.UnsignedByte)]
        public OltCommunicationLib.FilterOperators op;

        public AdvOnuRuleClause()
        {
        }

        public AdvOnuRuleClause(OnuFieldSelect fs,
                                 ulong lookupValue,
                                 OltCommunicationLib.FilterOperators op)
        {
            this.fieldSelect = fs;
            this.lookupValue = lookupValue;
            this.op = op;
        }
        #region IComparable Members

        /// <summary>
        /// Null or a non-clause returns 1, placing this clause after it. Otherwise fieldSelect,
        /// then lookupValue, then op are compared, and the first difference decides. For example,
        /// with equal fieldSelect and lookupValue 5 against 7, the result is -1.
        /// </summary>
        public int CompareTo(object obj)
        {
            if( obj == null || !(obj is AdvOnuRuleClause))
            {
                return 1;
            }

            AdvOnuRuleClause bob = obj as AdvOnuRuleClause;

            if (this.fieldSelect > bob.fieldSelect)
            {
                return 1;
            }
            if (this.fieldSelect < bob.fieldSelect)
            {
                return -1;
            }
            if (this.lookupValue > bob.lookupValue)
            {
                return 1;
            }
            if (this.lookupValue < bob.lookupValue)
            {
                return -1;
            }
            if (this.op > bob.op)
            {
                return 1;
            }
            if (this.op < bob.op)
            {
                return -1;
            }

            return 0;
        }

        #endregion

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Defined as the negation of != with the operands swapped, so all null handling lives in
        /// !=.
        /// </summary>
        public static bool operator ==(AdvOnuRuleClause a, AdvOnuRuleClause b)
        {
            return !(b != a);
        }
        /// <summary>
        /// Casting to Object makes the null checks reference comparisons. Writing a == null here
        /// would call the overloaded operator again and recurse without end. Two nulls are equal,
        /// one null is unequal, and otherwise Equals decides.
        /// </summary>
        public static bool operator !=(AdvOnuRuleClause a, AdvOnuRuleClause b)
        {
            Object aObj = (Object)a;
            Object bObj = (Object)b;

            if (aObj == null && bObj == null)
            {
                return false;
            }

            if (aObj == null || bObj == null)
            {
                return true;
            }

            return !a.Equals(b);
        }

        /// <summary>
        /// True only when CompareTo returns 0, that is, when fieldSelect, lookupValue and op all
        /// match.
        /// </summary>
        public override bool Equals(object obj)
        {
            if( obj == null || !(obj is AdvOnuRuleClause))
            {
                return false;
            }

            AdvOnuRuleClause bob = (AdvOnuRuleClause)obj;

            return this.CompareTo(bob) == 0 ? true : false;
        }
    }

    public class AdvOnuRule : AutoPackable, IComparable
    {
        [MessageField(PackAttributes.UnsignedByte)]
        public OnuRulesFlags flags;

        [MessageField(PackAttributes.UnsignedByte)]
        public byte precidence;

        [MessageField(PackAttributes.UnsignedByte)]
        public RuleAction action;

        [MessageField(PackAttributes.UnsignedShort)]
        public ushort actionParam;

        [MessageField(PackAttributes.AutoSize | PackAttributes.UnsignedByte)]
        public byte clauseCount;

        [MessageField(PackAttributes.AutoPack)]
        public AdvOnuRuleClause[] clauses = new AdvOnuRuleClause[0];

        public AdvOnuRule()
        {
        }

        /// <summary>
        /// The params array is stored as given.
        /// </summary>
        public AdvOnuRule(OnuRulesFlags flags,
                            byte precidence,
                            RuleAction action,
                            ushort actionParam,
                            params AdvOnuRuleClause[] clauses)
        {
            this.flags = flags;
            this.precidence = precidence;
            this.action = action;
            this.actionParam = actionParam;
            // The cast truncates above 255. For example, 256 clauses would give a clauseCount of
            // 0.
            this.clauseCount = (byte)clauses.Length;
            this.clauses = clauses;
        }


        #region IComparable Members

        /// <summary>
        /// Null or a non-rule returns 1. Otherwise flags, precidence, action and actionParam are
        /// compared in that order, then the clause counts, then the clauses one by one. For
        /// example, two rules alike except for 1 clause against 2 give -1 at the length check.
        /// </summary>
        public int CompareTo(object obj)
        {
            if( obj == null || !(obj is AdvOnuRule))
            {
                return 1;
            }

            AdvOnuRule bob = obj as AdvOnuRule;

            if (this.flags > bob.flags)
            {
                return 1;
            }
            if (this.flags < bob.flags)
            {
                return -1;
            }
            if (this.precidence > bob.precidence)
            {
                return 1;
            }
            if (this.precidence < bob.precidence)
            {
                return -1;
            }
            if (this.action > bob.action)
            {
                return 1;
            }
            if (this.action < bob.action)
            {
                return -1;
            }
            if (this.actionParam > bob.actionParam)
            {
                return 1;
            }
            if (this.actionParam < bob.actionParam)
            {
                return -1;
            }
            // Either the stored count or the real array length being larger returns 1. Since this
            // check comes first, it wins even if the other measure is smaller.
            if (this.clauseCount > bob.clauseCount || this.clauses.Length > bob.clauses.Length)
            {
                return 1;
            }
            if (this.clauseCount < bob.clauseCount || this.clauses.Length < bob.clauses.Length)
            {
                return -1;
            }

            // Reached only when neither length is greater, so both arrays have the same length and
            // indexing this.clauses by bob's length stays in range.
            for (int i = 0; i < bob.clauses.Length; i++)
            {
                // The first clause that differs decides the order, using
                // AdvOnuRuleClause.CompareTo.
                int result = this.clauses[i].CompareTo(bob.clauses[i]);
                if (result != 0)
                {
                    return result;
                }
            }

            return 0;
        }

        #endregion

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static bool operator ==(AdvOnuRule a, AdvOnuRule b)
        {
            return !(b != a);
        }
        public static bool operator !=(AdvOnuRule a, AdvOnuRule b)
        {
            Object aObj = (Object)a;
            Object bObj = (Object)b;

            if (aObj == null && bObj == null)
            {
                return false;
            }

            if (aObj == null || bObj == null)
            {
                return true;
            }

            return !a.Equals(b);
        }

        public override bool Equals(object obj)
        {
            if( obj == null || !(obj is AdvOnuRule))
            {
                return false;
            }

            AdvOnuRule bob = (AdvOnuRule)obj;

            return this.CompareTo(bob) == 0 ? true : false;
        }
    }

    public class HostIfOnuRulesAdvanced : AutoPackMessage, ISetMessage, IDeleteMessage, IGetMessage
    {
        [MessageField(PackAttributes.SkipForSimple | PackAttributes.Explicit)]
        public PortLabel onuPort = PortLabel.Default;

        [MessageField(PackAttributes.UnsignedByte)]
        public OnuRulesMessageFlags flags;

        /// <summary>
        /// A byte count, so a message's rules list stays within 255 entries; rules starts empty
        /// rather than null.
        /// </summary>
        [MessageField(PackAttributes.AutoSize | PackAttributes.UnsignedByte)]
        public byte ruleCount;

        [MessageField(PackAttributes.AutoPack)]
        public AdvOnuRule[] rules = new AdvOnuRule[0];

        public void SetToDeleteMessage()
        {
            SetType(MessageTypes.DeleteRequest, MessageIds.DeleteOnuRulesAdvanced);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetRequest, MessageIds.SetOnuRulesAdvanced);
        }

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Request, MessageIds.GetOnuRulesAdvanced);
        }


    }
}
