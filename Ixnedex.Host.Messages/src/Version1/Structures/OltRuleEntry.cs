/*
 * Holds one classification rule: a fixed header of flags, priority, action and a 32-bit action
 * parameter, followed by a list of up to eight clauses. It also converts the rule to and from a
 * byte stream. Pack, Unpack and GetByteLength all walk the same order: three one-byte enum values,
 * the four-byte parameter, a one-byte clause count, then each clause's packed form. The property
 * setters raise PropertyChanged only when a value actually changes. Constructors, Clone and Unpack
 * all assign through them. The descriptor classes expose each field by name for generic get and
 * set access, with the clause count exposed as read-only.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// OLT single rule
    /// </summary>
    public class OltRuleEntry : PackableNotifyBase, ICustomType, IEquatable<OltRuleEntry>
    {
        private OltPerRuleFlags flags;
        private TosCos pri;
        private OltRuleCmd action;
        private UInt32 actionParam;
        /// <summary>
        /// The list is created once with bounds -1 and 8. The Clauses setter accepts a replacement
        /// only when it has the same bounds, so these limits stay with the object for its whole
        /// life.
        /// </summary>
        private BoundedList<OltRuleClause> clauses;

        /// <summary>
        /// Initializes a new instance of the <see cref="OltRuleEntry"/> class.
        /// </summary>
        public OltRuleEntry()
        {
            // These are the default values. The parameterized constructors start from them and
            // overwrite them through the property setters.
            flags = OltPerRuleFlags.None;
            pri = TosCos.Pri0;
            action = OltRuleCmd.IncrementStat;
            actionParam = 0;
            clauses = new BoundedList<OltRuleClause>(-1, 8);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OltRuleEntry"/> class
        /// with the specified parameters.
        /// </summary>
        public OltRuleEntry(
            OltPerRuleFlags flags, 
            TosCos pri, 
            OltRuleCmd action, 
            UInt32 actionParam, 
            IEnumerable<OltRuleClause> clauses)
            : this()
        {
            // This runs after this(), so the clause list already exists. Assigning through the
            // properties raises PropertyChanged only for values that differ from the defaults; for
            // example, passing TosCos.Pri0 for pri fires no event.
            this.Flags = flags;
            this.Pri = pri;
            this.Action = action;
            this.ActionParam = actionParam;
            // The clauses are appended to the list created by this() rather than replacing it, so
            // the bounds set there still apply.
            this.Clauses.AddRange(clauses);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OltRuleEntry"/> class with the 
        /// specified parameters.
        /// </summary>
        public OltRuleEntry(
            OltPerRuleFlags flags,
            TosCos pri,
            OltRuleCmd action,
            UInt32 actionParam,
            params OltRuleClause[] clauses)
            : this()
        {
            this.Flags = flags;
            this.Pri = pri;
            this.Action = action;
            this.ActionParam = actionParam;
            // The steps are the same as the IEnumerable overload; the params form lets callers
            // list clauses inline.
            this.Clauses.AddRange(clauses);
        }

        #region Properties

        /// <summary>
        /// Per-rule flags
        /// </summary>
        public OltPerRuleFlags Flags
        {
            get { return flags; }
            set
            {
                // Reassigning the current value returns early, so listeners are notified only when
                // something changes.
                if (value == Flags) return;
                flags = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Flags"));
            }
        }
        /// <summary>
        /// Priority of this rule
        /// </summary>
        public TosCos Pri
        {
            get { return pri; }
            set
            {
                if (value == Pri) return;
                pri = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Pri"));
            }
        }
        /// <summary>
        /// Command to execute if true
        /// </summary>
        public OltRuleCmd Action
        {
            get { return action; }
            set
            {
                if (value == Action) return;
                action = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Action"));
            }
        }
        /// <summary>
        /// Parameter for this action
        /// </summary>
        public UInt32 ActionParam
        {
            get { return actionParam; }
            set
            {
                if (value == ActionParam) return;
                actionParam = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ActionParam"));
            }
        }
        /// <summary>
        /// Number of elements in Clauses
        /// </summary>
        public Byte ClausesCount { get { return (byte)Clauses.Count; } }
        /// <summary>
        /// Rule clauses
        /// </summary>
        public BoundedList<OltRuleClause> Clauses
        {
            get { return clauses; }
            set
            {
                // Assigning the same list instance again does nothing and raises no notification.
                if (value == Clauses) return;
                if(value == null)
                    throw new ArgumentNullException();
                // Requiring identical bounds keeps the eight-clause cap that the one-byte count
                // and the descriptor's list info depend on.
                if (value.MinimumEntries != clauses.MinimumEntries ||
                    value.MaximumEntries != clauses.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                clauses = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Clauses"));
            }
        }

        #endregion

        #region IEquatable<OltRuleEntry> Members

        /// <summary>
        /// Determines whether the specified <see cref="OltRuleEntry"/> object is equal to the current instance.
        /// </summary>
        public bool Equals(OltRuleEntry other)
        {
            if (other == null)
                return false;
            // Clauses are compared entry by entry with EntriesEqual, not by list reference. Two
            // separately built rules with equal clauses therefore compare equal.
            if (!Flags.Equals(other.Flags) ||
                !Pri.Equals(other.Pri) ||
                !Action.Equals(other.Action) ||
                !ActionParam.Equals(other.ActionParam) ||
                !Clauses.EntriesEqual(other.Clauses))
                return false;
            return true;
        }

        #endregion

        #region IBytePackable Members
        /// <summary>
        /// Packs the specified writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The order of these writes is the wire layout and must match Unpack and
            // GetByteLength. Each enum is narrowed to one byte, and ActionParam is written by
            // BinaryWriter as four little-endian bytes.
            writer.Write((byte)Flags);
            writer.Write((byte)Pri);
            writer.Write((byte)Action);
            writer.Write(ActionParam);
            // The count is a single byte taken from the list size. Each clause then packs itself,
            // in list order.
            writer.Write(ClausesCount);
            for (int i = 0; i < Clauses.Count; i++)
                Clauses[i].Pack(writer);
        }
        #endregion

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        public OltRuleEntry Clone()
        {
            // Clone starts from a default instance and copies each field through its setter. The
            // clause list is replaced with Clauses.Clone(); the setter throws if that copy has
            // different bounds.
            OltRuleEntry clone = new OltRuleEntry();
            
            clone.Flags = Flags;
            clone.Pri = Pri;
            clone.Action = Action;
            clone.ActionParam = ActionParam;
            clone.Clauses = Clauses.Clone();
            return clone;
        }

        /// <summary>
        /// Gets the length in bytes.
        /// </summary>
        public int GetByteLength()
        {
            // The length is the fixed eight-byte header plus a flat ten bytes per clause, assuming
            // each clause packs to ten bytes. For example, a rule with three clauses is 8 + 30 =
            // 38 bytes.
            int byteLength = 0;

            // Flags type = OltPerRuleFlags, raw length = 1
            byteLength += 1;
            // Pri type = TosCos, raw length = 1
            byteLength += 1;
            // Action type = OltRuleCmd, raw length = 1
            byteLength += 1;
            // ActionParam type = UInt32, raw length = 4
            byteLength += 4;
            // ClausesCount type = Byte, raw length = 1
            byteLength += 1;
            // Clauses
            // calculate clause length based on count
            byteLength += 10 * Clauses.Count;
            return byteLength;
        }

        #region IUnpackable Members
        /// <summary>
        /// Unpack this message.
        /// </summary>
        /// <exception cref="MessageUnpackException">If there is trouble reading the
        /// data.</exception>
        /// <exception cref="VariableLengthMismatchParseException">Thrown if a
        /// variable length does not match the specified count.</exception>
        public override void Unpack(BinaryReader reader)
        {
            // Each field is read in its own try block, so a failure names the field that could not
            // be read. Fields read before the failure keep their new values.
            try
            {
                Flags = (OltPerRuleFlags)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Flags");
            }
            try
            {
                Pri = (TosCos)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Pri");
            }
            try
            {
                Action = (OltRuleCmd)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Action");
            }
            try
            {
                // ReadUInt32 reads four little-endian bytes, mirroring how Pack writes
                // ActionParam.
                ActionParam = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ActionParam");
            }
            byte clausesCount = 0;
            try
            {
                clausesCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ClausesCount");
            }
            try
            {
                // The list is cleared first, so unpacking into an existing entry replaces its
                // clauses instead of appending to them. A count of zero leaves the list empty.
                Clauses.Clear();
                // The loop runs until the list holds the declared count; each clause reads its own
                // bytes from the reader in turn.
                while (Clauses.Count < clausesCount)
                {
                    OltRuleClause newClauses = new OltRuleClause();
                    newClauses.Unpack(reader);
                    Clauses.Add(newClauses);
                }
            }
            catch (MessageUnpackException ex)
            {
                // The inner failure path is prefixed with "Clauses", so the error shows which
                // nested field failed inside which structure.
                throw new MessageUnpackException("Clauses", ex.FailurePath);
            }
        }
        #endregion

        /// <summary>
        /// Creates a new object that is a deep-copy of this instance.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }

    /// <summary>
    /// Registers this structure under the Classification category. GetFields lists the field
    /// descriptors in the same order as the wire layout.
    /// </summary>
    class OltRuleEntryDescriptor : StructureDescriptor<OltRuleEntry>
    {
        public OltRuleEntryDescriptor()
            : base("OltRuleEntry", "OLT Rule Entry", "OLT single rule", Categories.Classification)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] { new OltRuleEntry_FlagsFieldDescriptor(), new OltRuleEntry_PriFieldDescriptor(), new OltRuleEntry_ActionFieldDescriptor(), new OltRuleEntry_ActionParamFieldDescriptor(), new OltRuleEntry_ClausesCountFieldDescriptor(), new OltRuleEntry_ClausesFieldDescriptor() };
        }
    }

    # region Field Descriptors

    /// <summary>
    /// Like the other field descriptors below, this one reads and writes through the entry's public
    /// property, so changes made through it go through the setter's checks and notifications.
    /// </summary>
    class OltRuleEntry_FlagsFieldDescriptor : FieldDescriptor<OltPerRuleFlags, OltRuleEntry>
    {
        public OltRuleEntry_FlagsFieldDescriptor()
            : base("Flags", "Flags", "Per-rule flags")
        {
        }

        public override OltPerRuleFlags GetValue(OltRuleEntry parent)
        {
            return parent.Flags;
        }

        public override void SetValue(OltRuleEntry parent, OltPerRuleFlags value)
        {
            parent.Flags = value;
        }
    }

    class OltRuleEntry_PriFieldDescriptor : FieldDescriptor<TosCos, OltRuleEntry>
    {
        public OltRuleEntry_PriFieldDescriptor()
            : base("Pri", "Pri", "Priority of this rule")
        {
        }

        public override TosCos GetValue(OltRuleEntry parent)
        {
            return parent.Pri;
        }

        public override void SetValue(OltRuleEntry parent, TosCos value)
        {
            parent.Pri = value;
        }
    }

    class OltRuleEntry_ActionFieldDescriptor : FieldDescriptor<OltRuleCmd, OltRuleEntry>
    {
        public OltRuleEntry_ActionFieldDescriptor()
            : base("Action", "Action", "Command to execute if true")
        {
        }

        public override OltRuleCmd GetValue(OltRuleEntry parent)
        {
            return parent.Action;
        }

        public override void SetValue(OltRuleEntry parent, OltRuleCmd value)
        {
            parent.Action = value;
        }
    }

    class OltRuleEntry_ActionParamFieldDescriptor : FieldDescriptor<UInt32, OltRuleEntry>
    {
        public OltRuleEntry_ActionParamFieldDescriptor()
            : base("ActionParam", "Action Param", "Parameter for this action")
        {
        }

        public override UInt32 GetValue(OltRuleEntry parent)
        {
            return parent.ActionParam;
        }

        public override void SetValue(OltRuleEntry parent, UInt32 value)
        {
            parent.ActionParam = value;
        }
    }

    /// <summary>
    /// The count is derived from the list size, so this descriptor reports CanSetValue as false and
    /// offers no SetValue.
    /// </summary>
    class OltRuleEntry_ClausesCountFieldDescriptor : FieldDescriptor<Byte, OltRuleEntry>
    {
        public OltRuleEntry_ClausesCountFieldDescriptor()
            : base("ClausesCount", "Clauses Count", "Number of elements in Clauses")
        {
        }
        public override bool CanSetValue
        {
            get { return false; }
        }

        public override Byte GetValue(OltRuleEntry parent)
        {
            return parent.ClausesCount;
        }
    }

    class OltRuleEntry_ClausesFieldDescriptor : FieldDescriptor<BoundedList<OltRuleClause>, OltRuleEntry>
    {
        public OltRuleEntry_ClausesFieldDescriptor()
            : base("Clauses", "Clauses", "Rule clauses")
        {
        }
        public override IListFieldInfo GetListInfo()
        {
            // Links the clause list to its count descriptor and caps it at eight entries, matching
            // the BoundedList maximum set in the OltRuleEntry constructor.
            return new ListFieldInfo<OltRuleClause>(null, 8, new OltRuleEntry_ClausesCountFieldDescriptor(), null);
        }

        public override BoundedList<OltRuleClause> GetValue(OltRuleEntry parent)
        {
            return parent.Clauses;
        }

        public override void SetValue(OltRuleEntry parent, BoundedList<OltRuleClause> value)
        {
            parent.Clauses = value;
        }
    }


    # endregion
}
