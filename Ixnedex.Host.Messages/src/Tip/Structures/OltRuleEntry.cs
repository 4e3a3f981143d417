/*
 * A rule entry made of a priority byte plus bounded lists of OltRuleAction and OltRuleClause
 * items, each created with bounds -1 and 16. Pack writes each list as a one-byte count followed by
 * its items. Unpack reads them back in the same order, and GetByteLength predicts the packed size.
 * Replacing a list through its setter requires matching bounds, so the limits set in the
 * constructor stay fixed for the object's life. Clone and Equals work on the lists entry by entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class OltRuleEntry : PackableNotifyBase, ICustomType, ICloneable, IEquatable<OltRuleEntry>
    {
        private Byte pri;
        public Byte Pri
        {
            get { return pri; }
            set
            {
                if (value == Pri) { return; }
                pri = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Pri"));
            }
        }

        /// <summary>
        /// Narrowed to a byte because Pack writes it as a single count byte.
        /// </summary>
        public Byte ActionsCount { get { return (Byte)Actions.Count; } }
        private BoundedList<OltRuleAction> actions;
        public BoundedList<OltRuleAction> Actions
        {
            get { return actions; }
            set
            {
                if (Object.ReferenceEquals(value, Actions)) { return; }
                if (value == (BoundedList<OltRuleAction>)null) { throw new ArgumentNullException(); }
                // A replacement list with different MinimumEntries or MaximumEntries throws.
                // Editing the current list in place is the way to change its contents.
                if (value.MinimumEntries != actions.MinimumEntries || value.MaximumEntries != actions.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                actions = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Actions"));
            }
        }

        public Byte ClausesCount { get { return (Byte)Clauses.Count; } }
        private BoundedList<OltRuleClause> clauses;
        public BoundedList<OltRuleClause> Clauses
        {
            get { return clauses; }
            set
            {
                if (Object.ReferenceEquals(value, Clauses)) { return; }
                if (value == (BoundedList<OltRuleClause>)null) { throw new ArgumentNullException(); }
                if (value.MinimumEntries != clauses.MinimumEntries || value.MaximumEntries != clauses.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                clauses = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Clauses"));
            }
        }

        /// <summary>
        /// The lists are created before any setter that reads them can run. The Actions and Clauses
        /// setters dereference the current list, so they cannot be used until this constructor has
        /// finished.
        /// </summary>
        public OltRuleEntry() { Pri = 0; actions = new BoundedList<OltRuleAction>(-1, 16); clauses = new BoundedList<OltRuleClause>(-1, 16); }

        /// <summary>
        /// Chains to the parameterless constructor first so the lists exist, then appends the given
        /// items to those lists.
        /// </summary>
        public OltRuleEntry(Byte pri, IEnumerable<OltRuleAction> actions, IEnumerable<OltRuleClause> clauses) : this() { Pri = pri; Actions.AddRange(actions); Clauses.AddRange(clauses); }

        /// <summary>
        /// Same as the constructor above, but the clauses can be passed as separate arguments.
        /// </summary>
        public OltRuleEntry(Byte pri, IEnumerable<OltRuleAction> actions, params OltRuleClause[] clauses) : this() { Pri = pri; Actions.AddRange(actions); Clauses.AddRange(clauses); }

        #region IEquatable<OltRuleEntry> Members

        public Boolean Equals(OltRuleEntry other)
        {
            if ((Object)other == null) { return false; }
            return Pri.Equals(other.Pri) &&
                Actions.EntriesEqual(other.Actions) &&
                Clauses.EntriesEqual(other.Clauses);
        }

        #endregion

        /// <summary>
        /// Layout: Pri, action count, each action's own packed bytes, clause count, then each
        /// clause's packed bytes. No padding is written between items.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(Pri);
            writer.Write(ActionsCount);
            for (Int32 i = 0; i < Actions.Count; i++) { Actions[i].Pack(writer); }
            writer.Write(ClausesCount);
            for (Int32 i = 0; i < Clauses.Count; i++) { Clauses[i].Pack(writer); }
        }

        #region ICloneable<OltRuleEntry> Members

        public OltRuleEntry Clone()
        {
            // The clones are assigned through the setters. They pass the bounds check only when
            // Clone keeps the -1 and 16 limits of the new object's lists.
            OltRuleEntry result = new OltRuleEntry();
            result.Pri = this.Pri;
            result.Actions = this.Actions.Clone();
            result.Clauses = this.Clauses.Clone();
            return result;
        }

        #endregion

        #region ICustomType Members

        /// <summary>
        /// Actions are sized one by one because each reports its own length, while every clause is
        /// counted as a fixed 12 bytes. Example: two actions of 4 bytes each and three clauses give
        /// 1 + 1 + 8 + 1 + 36 = 47.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 len = 0;
            len += 1; //Pri
            len += 1; //ActionsCount
            for (Int32 i = 0; i < Actions.Count; i++) { len += ((ICustomType)Actions[i]).GetByteLength(); } //Actions
            len += 1; //ClausesCount
            len += (12 * Clauses.Count); //Clauses

            return len;
        }

        #endregion

        /// <summary>
        /// Reads in Pack's order. The scalar reads turn any exception into a MessageUnpackException
        /// naming the field.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { Pri = reader.ReadByte(); } catch (Exception ex) { throw new MessageUnpackException("Pri"); }
            Byte actionsCount = 0;
            try { actionsCount = reader.ReadByte(); } catch (Exception ex) { throw new MessageUnpackException("ActionsCount"); }
            // Only MessageUnpackException is caught in this loop. It is rethrown under "Actions"
            // with the inner failure path kept, so the error points to the failing action's field.
            // Other exceptions pass through unwrapped.
            try { Byte tmpActionsCount = 0; Actions.Clear(); while (tmpActionsCount < actionsCount) { OltRuleAction tmp = OltRuleAction.StaticUnpack(reader); Actions.Add(tmp); tmpActionsCount++; } } catch (MessageUnpackException ex) { throw new MessageUnpackException("Actions", ex.FailurePath); }
            Byte clausesCount = 0;
            try { clausesCount = reader.ReadByte(); } catch (Exception ex) { throw new MessageUnpackException("ClausesCount"); }
            // Each clause is built empty and then fills itself from the reader. Errors are wrapped
            // under "Clauses" just as action errors are.
            try { Byte tmpClausesCount = 0; Clauses.Clear(); while (tmpClausesCount < clausesCount) { OltRuleClause tmp = new OltRuleClause(); tmp.Unpack(reader); Clauses.Add(tmp); tmpClausesCount++; } } catch (MessageUnpackException ex) { throw new MessageUnpackException("Clauses", ex.FailurePath); }
        }

        #region ICloneable Members

        Object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
