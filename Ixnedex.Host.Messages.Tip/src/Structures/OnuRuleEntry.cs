using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// One ONU rule entry
    /// </summary>
    public sealed class OnuRuleEntry : PackableBase, ICustomType, IEquatable<OnuRuleEntry>, ICloneable
    {

        #region Fields

        /// <summary>
        /// Field order is the wire order; clauses come last, after an implied one-byte count.
        /// </summary>
        private OnuPerRuleFlags flags;
        private OnuRulePriority pri;
        private OnuRuleCmd action;
        private UInt16 actionParam;
        private BoundedList<OnuRuleClause> clauses;

        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public OnuRuleEntry()
        {
            this.flags = OnuPerRuleFlags.None; // Rule flags
            this.pri = OnuRulePriority.Pri0; // Rule priority
            this.action = OnuRuleCmd.FwdUnaffected; // Rule action
            this.actionParam = 0; // Action parameter (ignored for some actions)
            // The list has no minimum (-1) and holds at most 8 clauses, which fits easily in the
            // one-byte count written by Pack.
            this.clauses = new BoundedList<OnuRuleClause>(-1, 8); // Number of clauses
        }

        #endregion

        #region Properties

        /// <summary>
        /// Rule flags
        /// </summary>
        public OnuPerRuleFlags Flags
        {
            get { return this.flags; }
            set { this.flags = value; }
        }

        /// <summary>
        /// Rule priority
        /// </summary>
        public OnuRulePriority Pri
        {
            get { return this.pri; }
            set { this.pri = value; }
        }

        /// <summary>
        /// Rule action
        /// </summary>
        public OnuRuleCmd Action
        {
            get { return this.action; }
            set { this.action = value; }
        }

        /// <summary>
        /// Action parameter (ignored for some actions)
        /// </summary>
        public UInt16 ActionParam
        {
            get { return this.actionParam; }
            set { this.actionParam = value; }
        }

        /// <summary>
        /// Number of clauses in this rules
        /// </summary>
        public byte ClausesCount { get { return (byte)(this.Clauses.Count); } }

        /// <summary>
        /// Number of clauses
        /// </summary>
        public BoundedList<OnuRuleClause> Clauses
        {
            get { return this.clauses; }
            set 
            {
                // Null is rejected so that Pack, GetByteLength and Equals can always dereference
                // Clauses.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // Bounds must stay at -1 and 8; a list with other limits could hold more clauses
                // than this structure allows.
                if (value.MinimumEntries != this.clauses.MinimumEntries || value.MaximumEntries != this.clauses.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.clauses = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Equals implementation.
        /// </summary>
        /// <param name="other">Instance to compare.</param>
        /// <returns>True if equal.</returns>
        public bool Equals(OnuRuleEntry other)
        {
            //check for null
            if (other == null)
            {
                return false;
            }
            // Clauses are compared entry by entry through EntriesEqual rather than by list
            // reference.
            return (
                Flags.Equals(other.Flags) &&  
                Pri.Equals(other.Pri) &&  
                Action.Equals(other.Action) &&  
                ActionParam.Equals(other.ActionParam) &&  
                (Clauses.EntriesEqual(other.Clauses))
            );
        }

        /// <summary>
        /// Pack object into binary writer.
        /// </summary>
        /// <param name="writer">BinaryWriter to pack into.</param>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)this.Flags); //Rule flags
            writer.Write((byte)this.Pri); //Rule priority
            writer.Write((byte)this.Action); //Rule action
            writer.Write(this.ActionParam); //Action parameter (ignored for some actions)
            // The count is written just before the clauses so that Unpack knows how many 10-byte
            // clauses to read.
            writer.Write((byte)(this.Clauses.Count)); //ClausesCount is an implied field for this field; pack the count of entries
            for (int i=0 ; i<this.Clauses.Count ; i++) //Number of clauses
            {
                this.Clauses[i].Pack(writer);
            }
        }

        /// <summary>
        /// Create a deep clone.
        /// </summary>
        /// <returns>Deep clone.</returns>
        public OnuRuleEntry Clone()
        {
            var newOnuRuleEntry = new OnuRuleEntry();
            newOnuRuleEntry.Flags = this.Flags;
            newOnuRuleEntry.Pri = this.Pri;
            newOnuRuleEntry.Action = this.Action;
            newOnuRuleEntry.ActionParam = this.ActionParam;
            // Clauses is cloned rather than shared, so changing the clone's list leaves this entry
            // unchanged.
            newOnuRuleEntry.Clauses = this.Clauses.Clone();
            return newOnuRuleEntry;
        }

        /// <summary>
        /// Length in bytes of the packed form of this Structure.
        /// </summary>
        /// <returns>Length in bytes of the packed form of this Structure.</returns>
        public int GetByteLength()
        {
            // Fixed part: 1 + 1 + 1 + 2 + 1 = 6 bytes, plus 10 per clause; for example 3 clauses
            // give 36 bytes.
            Int32 length = 0;
            length += sizeof(byte);
            length += sizeof(byte);
            length += sizeof(byte);
            length += sizeof(UInt16);
            length += sizeof(byte); // In case ClausesCount is used for Clauses we must reserve this much
            for (int i = 0; i < this.Clauses.Count; i++) //Number of clauses
            {
                length += this.Clauses[i].GetByteLength();
            }
            return length;
        }

        /// <summary>
        /// Unpack binary reader into this structure.
        /// </summary>
        /// <param name="reader">BinaryReader to unpack from.</param>
        public override void Unpack(BinaryReader reader)
        {
            this.Flags = (OnuPerRuleFlags)reader.ReadByte(); //Rule flags
            this.Pri = (OnuRulePriority)reader.ReadByte(); //Rule priority
            this.Action = (OnuRuleCmd)reader.ReadByte(); //Rule action
            this.ActionParam = reader.ReadUInt16(); //Action parameter (ignored for some actions)

            // The count is read before the list is cleared, and the loop adds exactly that many
            // clauses.
            byte clausesCounterClauses = reader.ReadByte();
            // Clearing first means that unpacking into a reused entry replaces its old clauses
            // instead of adding to them.
            this.Clauses.Clear(); //Number of clauses
            // A count above the list's maximum of 8 reaches BoundedList.Add while the loop is
            // still running.
            while (this.Clauses.Count < clausesCounterClauses)
            {
                var newClausesItem = new OnuRuleClause();
                newClausesItem.Unpack(reader);
                this.Clauses.Add(newClausesItem);
            }
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

    }
}
