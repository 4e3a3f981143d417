/*
 * Defines the binary forms of ONU classification data. A clause tests one selected field against a
 * MAC-sized lookup value using an operator. A rule groups numClauses clauses with a receive queue,
 * a priority and an action, and an IGMP port entry holds two bytes. Each type writes and reads its
 * fields in one fixed order, so Pack and Unpack must change together. Clauses and rules compare by
 * value, and their string forms indent nested clauses one tab deeper than their rule.
 */
using System.IO;
using Utilities;
using OltCommunicationLib;
using System;

namespace OltMessages
{

    public class OnuClassifciationClause : IPackable, ICloneable
    {
        public MacAddress lookupValue = MacAddress.Default;
        public FilterFieldSelect field;
        public FilterOperators op;

        public override string ToString()
        {
            return ToString(0);
        }
        /// <summary>
        /// tabCount sets how many tabs start each of the three lines, which lets a rule print its
        /// clauses one level deeper.
        /// </summary>
        public string ToString(int tabCount)
        {
            string tabs = new string('\t', tabCount);
            string result = "";
            result += tabs + "Field " + field + "\n";
            result += tabs + "LookupValue " + lookupValue + "\n";
            result += tabs + "operator " + op + "\n";
            return result;
        }

        /// <summary>
        /// Hashing on lookupValue alone stays consistent with Equals, since Equals requires
        /// matching lookup values.
        /// </summary>
        public override int GetHashCode()
        {
            return lookupValue.GetHashCode();
        }

        public static bool operator ==(OnuClassifciationClause a, OnuClassifciationClause b)
        {
            // Casting to object makes the null tests compare references instead of calling this
            // operator again.
            object objA = a;
            object objB = b;

            if (objA == null && objB == null)
            {
                return true;
            }
            else if (objA == null || objB == null)
            {
                return false;
            }
            else
                return a.Equals(b);
        }
        public static bool operator !=(OnuClassifciationClause a, OnuClassifciationClause b)
        {
            object objA = a;
            object objB = b;

            if (objA == null && objB == null)
            {
                return false;
            }
            else if (objA == null || objB == null)
            {
                return true;
            }
            else
                return !a.Equals(b);
        }

        public override bool Equals(object obj)
        {
            OnuClassifciationClause o = obj as OnuClassifciationClause;

            // The object cast keeps this null test off the overloaded operator; a null argument or
            // one that is not a clause returns false.
            if ((object)o == null)
            {
                return false;
            }

            if (this.field != o.field)
            {
                return false;
            }

            if (this.lookupValue != o.lookupValue)
            {
                return false;
            }

            if (this.op != o.op)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes the field selector byte, then the lookup value, then the operator byte; Unpack
        /// reads them back in the same order.
        /// </summary>
        public void Pack(BinaryWriter b)
        {
            b.Write((byte)field);
            lookupValue.Pack(b);
            b.Write((byte)op);
        }
        public void Unpack(BinaryReader b)
        {
            field = (FilterFieldSelect)(b.ReadByte());
            lookupValue = new MacAddress(b);
            op = (FilterOperators)(b.ReadByte());
        }

        public object Clone()
        {
            return new OnuClassifciationClause()
            {
                lookupValue = lookupValue,
                field = this.field,
                op = this.op
            };
        }
    }


    public class OnuClassificationRule : IPackable, ICloneable
    {
        public QueueLabel queueToRecieveFrame = QueueLabel.Default;
        public byte PriorityOfRule = 0;
        /// <summary>
        /// A new rule starts with Action 1 and priority 0, and Equals compares these defaults if
        /// they are never set.
        /// </summary>
        public byte Action = 1;
        public byte numClauses = 0;
        /// <summary>
        /// Five clauses are allocated up front, but numClauses says how many are in use, and Pack,
        /// Equals and ToString look only at that many.
        /// </summary>
        public OnuClassifciationClause[] clauses = new OnuClassifciationClause[5];

        public OnuClassificationRule()
        {
            for (int i = 0; i < clauses.Length; i++)
            {
                clauses[i] = new OnuClassifciationClause();
            }
        }
        /// <summary>
        /// Hashing on the receive queue alone agrees with Equals, which requires equal queues.
        /// </summary>
        public override int GetHashCode()
        {
            return queueToRecieveFrame.GetHashCode();
        }

        public static bool operator ==(OnuClassificationRule a, OnuClassificationRule b)
        {
            object objA = a;
            object objB = b;

            if (objA == null && objB == null)
            {
                return true;
            }
            else if (objA == null || objB == null)
            {
                return false;
            }
            else
                return a.Equals(b);
        }
        public static bool operator !=(OnuClassificationRule a, OnuClassificationRule b)
        {
            object objA = a;
            object objB = b;

            if (objA == null && objB == null)
            {
                return false;
            }
            else if (objA == null || objB == null)
            {
                return true;
            }
            else
                return !a.Equals(b);
        }

        public override bool Equals(object obj)
        {
            OnuClassificationRule o = obj as OnuClassificationRule;

            if (o == null)
            {
                return false;
            }

            if (this.queueToRecieveFrame != o.queueToRecieveFrame)
            {
                return false;
            }

            if (PriorityOfRule != o.PriorityOfRule)
            {
                return false;
            }

            if (Action != o.Action)
            {
                return false;
            }

            if (this.numClauses != o.numClauses)
            {
                return false;
            }

            // Only the first numClauses entries are compared, so equal rules may differ in their
            // unused slots.
            for (int i = 0; i < numClauses; i++)
            {
                if (clauses[i] != o.clauses[i])
                    return false;
            }

            return true;
        }


        public override string ToString()
        {
            return ToString(0);
        }

        public string ToString(int tabCount)
        {
            string tabs = new string('\t', tabCount);
            string result = tabs;
            result += "RxQ = " + queueToRecieveFrame + "\n" + tabs;
            result += "Priority " + PriorityOfRule + "\n" + tabs;
            result += "Action " + Action + "\n" + tabs;
            result += "numClauses: " + numClauses + "\n";
            int i;
            // The extra bound on clauses.Length stops printing at the end of the array even when
            // numClauses is larger.
            for (i = 0; i < numClauses && i<clauses.Length; i++)
            {
                result += tabs + " Clause " + i;
                result += clauses[i].ToString(tabCount + 1);
            }
            return result;
        }

        /// <summary>
        /// Writes the queue label, priority, action and clause count, then each in-use clause; for
        /// example, two clauses give three header bytes after the label, followed by the two packed
        /// clauses.
        /// </summary>
        public void Pack(BinaryWriter b)
        {
            queueToRecieveFrame.Pack(b);
            b.Write(PriorityOfRule);
            b.Write(Action);
            b.Write(numClauses);
            for (int i = 0; i < numClauses; i++)
            {
                clauses[i].Pack(b);
            }
        }
        public void Unpack(BinaryReader b)
        {
            queueToRecieveFrame = new QueueLabel(b);
            PriorityOfRule = b.ReadByte();
            Action = b.ReadByte();
            numClauses = b.ReadByte();
            // The array is rebuilt with exactly numClauses entries, so after Unpack it no longer
            // has the five slots the constructor made.
            clauses = new OnuClassifciationClause[numClauses];
            for (int i = 0; i < numClauses; i++)
            {
                clauses[i] = new OnuClassifciationClause();
                clauses[i].Unpack(b);
            }
        }

        /// <summary>
        /// Copies every slot of the source array, not only the in-use ones, and clones the queue
        /// label and each clause.
        /// </summary>
        public object Clone()
        {
            OnuClassificationRule c = new OnuClassificationRule();

            c.Action = this.Action;
            for (int i = 0; i < clauses.Length; i++)
            {
                c.clauses[i] = (OnuClassifciationClause)clauses[i].Clone();
            }
            c.numClauses = this.numClauses;
            c.PriorityOfRule = this.PriorityOfRule;
            c.queueToRecieveFrame = (QueueLabel)queueToRecieveFrame.Clone();
            return c;
        }
    }

    /// <summary>
    /// Packs as two bytes, group count first and relative queue second, and reads them back in the
    /// same order.
    /// </summary>
    public class OnuIgmpPort : IPackable
    {
        public byte NumGroups = 0;
        public byte RelativeQueueForClassification = 0;

        public void Pack(BinaryWriter b)
        {
            b.Write(NumGroups);
            b.Write(RelativeQueueForClassification);
        }
        public void Unpack(BinaryReader b)
        {
            NumGroups = b.ReadByte();
            RelativeQueueForClassification = b.ReadByte();
        }
    }
}
