/*
 * Holds one rule as a priority byte plus two bounded lists, actions and clauses, and converts it
 * to and from a byte stream. The wire layout is the priority byte, then the action count byte and
 * each action packed in order, then the clause count byte and each clause packed in order. Pack,
 * Unpack and GetByteLength all walk this same sequence, so a change to one of them must be made in
 * all three. Unpack lets OltRuleAction.StaticUnpack create each action, while clauses are
 * constructed first and then fill themselves from the stream. The nested descriptor classes expose
 * the same five fields to the message framework, and the two count fields are read-only because
 * they are computed from the list sizes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class OltRuleEntry : PackableBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<OltRuleEntry>
    {
        /// <summary>
        /// Priority of this rule
        /// </summary>
        private byte pri;
        /// <summary>
        /// Actions of rule
        /// </summary>
        private BoundedList<OltRuleAction> actions;
        /// <summary>
        /// Clauses of rule
        /// </summary>
        private BoundedList<OltRuleClause> clauses;

        public OltRuleEntry()
        {
            pri = 0;
            // The bounds (-1, 16) given here are what the Actions and Clauses setters compare
            // against, so any list assigned later must be built with exactly these minimum and
            // maximum values.
            actions = new BoundedList<OltRuleAction>(-1, 16);
            clauses = new BoundedList<OltRuleClause>(-1, 16);

        }
        /// <summary>
        /// Chains to the parameterless constructor first so that both lists exist, with their
        /// bounds set, before AddRange fills them.
        /// </summary>
        public OltRuleEntry(byte pri, IEnumerable<OltRuleAction> actions, IEnumerable<OltRuleClause> clauses)
            : this()
        {
            this.Pri = pri;
            this.Actions.AddRange(actions);
            this.Clauses.AddRange(clauses);
           
        }

        /// <summary>
        /// Priority of this rule
        /// </summary>
        public byte Pri
        {
            get { return pri; }
            set { pri = value; }
        }
        /// <summary>
        /// Number of elements in Actions
        /// </summary>
        public byte ActionsCount { get { return (byte)this.Actions.Count; } }
        /// <summary>
        /// Actions of rule
        /// </summary>
        public BoundedList<OltRuleAction> Actions
        {
            get { return actions; }
            set 
            {
                // A replacement list must be non-null and must carry the same MinimumEntries and
                // MaximumEntries as the current one, so the maximum of 16 set in the constructor
                // cannot be changed by swapping in a different list.
                if (value == null)
                    throw new ArgumentNullException();
                else if (value.MinimumEntries != actions.MinimumEntries || value.MaximumEntries != actions.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                actions = value; 
            }
        } 
        /// <summary>
        /// Number of elements in Clauses
        /// </summary>
        public byte ClausesCount { get { return (byte)this.Clauses.Count; } }
        /// <summary>
        /// Clauses of rule
        /// </summary>
        public BoundedList<OltRuleClause> Clauses
        {
            get { return clauses; }
            set 
            {
                // Same rule as the Actions setter: null throws ArgumentNullException, and a list
                // with different bounds throws ArgumentException.
                if (value == null)
                    throw new ArgumentNullException();
                else if (value.MinimumEntries != clauses.MinimumEntries || value.MaximumEntries != clauses.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                clauses = value; 
            }
        } 

        public bool Equals(OltRuleEntry other)
        {
            if (other == null)
                return false;

            // The lists are compared with EntriesEqual rather than by reference, so two entries
            // built separately can be equal.
            return
                this.Pri.Equals(other.Pri) &&
                this.Actions.EntriesEqual(other.Actions) &&
                this.Clauses.EntriesEqual(other.Clauses);

        }

        public override void Pack(BinaryWriter writer)
        {

            writer.Write(this.Pri);
            // ActionsCount casts the list count to a byte, so the count takes exactly one byte on
            // the wire. For example, priority 5 with two actions and one clause packs as 05, 02,
            // action 0, action 1, 01, clause 0.
            writer.Write(this.ActionsCount);
            for (int i = 0; i < this.Actions.Count; i++)
            {
                this.Actions[i].Pack(writer);

            }
            // The clause count goes after every action has been written, because Unpack reads the
            // actions before it reads this byte.
            writer.Write(this.ClausesCount);
            for (int i = 0; i < this.Clauses.Count; i++)
            {
                this.Clauses[i].Pack(writer);

            }
        
        }
        public OltRuleEntry Clone()
        {
            var result = new OltRuleEntry();
            result.Pri = this.Pri;
            // The cloned lists are assigned through the property setters, so they must carry the
            // same bounds as the new entry's lists or the setter throws.
            result.Actions = this.Actions.Clone();
            result.Clauses = this.Clauses.Clone();
            return result;
        }

        public int GetByteLength()
        {
            // The length is one byte each for the priority, the action count and the clause count,
            // plus each element's own length. For example, two actions of 2 bytes each and one
            // clause of 3 bytes give 1 + 1 + 4 + 1 + 3 = 10.
            int len = 0;
            len++;
            len++;
            for (int i = 0; i < this.Actions.Count; i++)
            {
                len += this.Actions[i].GetByteLength();

            }
            len++;
            for (int i = 0; i < this.Clauses.Count; i++)
            {
                len += this.Clauses[i].GetByteLength();

            }
            return len;
        }
        public override void Unpack(BinaryReader reader)
        {

            this.Pri = reader.ReadByte();

            // The count is read before the list is cleared, and the loop runs until the list
            // reaches that count. A count of 0 leaves the list empty, and anything the list held
            // before is discarded.
            var actionsCount = reader.ReadByte();
            this.Actions.Clear();
            while (this.Actions.Count < actionsCount)
            {
                OltRuleAction structureAction;
                // StaticUnpack returns a ready instance, whereas clauses below are first
                // constructed with the default constructor and then call Unpack on themselves.
                structureAction = OltRuleAction.StaticUnpack(reader);
                this.Actions.Add(structureAction);
            }

            // This byte can only be read once every action has been consumed, because the count
            // sits directly after the last action's bytes.
            var clausesCount = reader.ReadByte();
            this.Clauses.Clear();
            while (this.Clauses.Count < clausesCount)
            {
                OltRuleClause structureClause;
                structureClause = new OltRuleClause();
                structureClause.Unpack(reader);
                this.Clauses.Add(structureClause);
            }
        }

        #region ICloneable implementation
        /// <summary>
        /// The explicit ICloneable implementation returns the typed Clone, so both paths produce
        /// the same copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    }

    /// <summary>
    /// A descriptor for the OltRuleEntry structure.
    /// </summary>
    internal sealed class OltRuleEntryDescriptor : StructureDescriptor<OltRuleEntry>
    {
        public override string ShortName
        {
            get { return "OltRuleEntry"; }
        }

        public override string LongName
        {
            get { return "OLT Rule Entry"; }
        }

        public override string Description
        {
            get { return "OLT single rule"; }
        }

        public override ICategory Category
        {
            get
            {
                return Categories.Classification;
            }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The descriptors are listed in the same order that Pack writes the fields.
            return new IFieldDescriptor[] {
				new PriFieldDescriptor(),
				new ActionsCountFieldDescriptor(),
				new ActionsFieldDescriptor(),
				new ClausesCountFieldDescriptor(),
				new ClausesFieldDescriptor()
			};
        }
        /// <summary>
        /// Reads and writes go through the Pri property. A null parent throws
        /// ArgumentNullException, and a parent that is not an OltRuleEntry throws
        /// ArgumentException.
        /// </summary>
        private class PriFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "Pri"; }
            }

            public override string LongName
            {
                get { return "Pri"; }
            }

            public override string Description
            {
                get { return "Priority of this rule" ; }
            }

            public override byte GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                else if (parent != null && typeof(OltRuleEntry).IsAssignableFrom(parent.GetType()))
                {
                    return ((OltRuleEntry)parent).Pri;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(object parent, byte value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                else if (parent != null && typeof(OltRuleEntry).IsAssignableFrom(parent.GetType()))
                {
                    ((OltRuleEntry)parent).Pri = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        private class ActionsCountFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "ActionsCount"; }
            }

            public override string LongName
            {
                get { return "Actions Count"; }
            }

            public override string Description
            {
                get { return "Number of elements in Actions"; }
            }

            /// <summary>
            /// The count is computed from the list size, so the framework is told that it cannot be
            /// set, and this descriptor has no SetValue.
            /// </summary>
            public override bool CanSetValue
            {
                get { return false; }
            }

            public override byte GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                else if (parent != null && typeof(OltRuleEntry).IsAssignableFrom(parent.GetType()))
                {
                    return ((OltRuleEntry)parent).ActionsCount;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        private class ActionsFieldDescriptor : FieldDescriptor<BoundedList<OltRuleAction>>
        {
            public override string ShortName
            {
                get { return "Actions"; }
            }

            public override string LongName
            {
                get { return "Actions"; }
            }

            public override string Description
            {
                get { return "Rule actions"; }
            }

            public override IListFieldInfo GetListInfo()
            {
                // The 16 given here matches the maximum set on the Actions list in the
                // OltRuleEntry constructor.
                return new ListFieldInfo<OltRuleAction>(null, 16, new ActionsFieldDescriptor(), null);
            }

            public override BoundedList<OltRuleAction> GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                else if (parent != null && typeof(OltRuleEntry).IsAssignableFrom(parent.GetType()))
                {
                    return ((OltRuleEntry)parent).Actions;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// The value passes through the Actions property setter, so a null list or a list with
            /// other bounds throws there.
            /// </summary>
            public override void SetValue(object parent, BoundedList<OltRuleAction> value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                else if (parent != null && typeof(OltRuleEntry).IsAssignableFrom(parent.GetType()))
                {
                    ((OltRuleEntry)parent).Actions = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        private class ClausesCountFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "ClausesCount"; }
            }

            public override string LongName
            {
                get { return "Clauses Count"; }
            }

            public override string Description
            {
                get { return "Number of elements in Clauses"; }
            }

            public override bool CanSetValue
            {
                get { return false; }
            }

            public override byte GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                else if (parent != null && typeof(OltRuleEntry).IsAssignableFrom(parent.GetType()))
                {
                    return ((OltRuleEntry)parent).ClausesCount;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        private class ClausesFieldDescriptor : FieldDescriptor<BoundedList<OltRuleClause>>
        {
            public override string ShortName
            {
                get { return "Clauses"; }
            }

            public override string LongName
            {
                get { return "Clauses"; }
            }

            public override string Description
            {
                get { return "Rule clauses"; }
            }

            public override IListFieldInfo GetListInfo()
            {
                // The 16 given here matches the maximum set on the Clauses list in the
                // OltRuleEntry constructor.
                return new ListFieldInfo<OltRuleClause>(null, 16, new ClausesFieldDescriptor(), null);
            }

            public override BoundedList<OltRuleClause> GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                else if (parent != null && typeof(OltRuleEntry).IsAssignableFrom(parent.GetType()))
                {
                    return ((OltRuleEntry)parent).Clauses;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// As with Actions, the Clauses setter rejects a null list or a list whose bounds
            /// differ.
            /// </summary>
            public override void SetValue(object parent, BoundedList<OltRuleClause> value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                else if (parent != null && typeof(OltRuleEntry).IsAssignableFrom(parent.GetType()))
                {
                    ((OltRuleEntry)parent).Clauses = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
