/*
 * Models one classification rule as three single-byte settings followed by up to eight clauses,
 * and converts it to and from a byte stream. Pack writes Precedence, DestQueue and Set8021dPri,
 * then a one-byte clause count, then each clause in turn. Unpack reads the same layout in the same
 * order, and GetByteLength sums the same pieces, so all three must change together. Property
 * setters raise PropertyChanged only when a value actually differs. The descriptor classes expose
 * each property by name to the message framework, with the clause count shown as read-only because
 * it is derived from the list.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// A single TELBEZO ONU classification rule
    /// </summary>
    public class TelbezoOnuClassifRule : PackableNotifyBase, ICustomType, IEquatable<TelbezoOnuClassifRule>
    {
        #region Instance Members

        #region Property Backing Fields

        /// <summary>
        /// Outside the default constructor these fields change only through their property setters,
        /// which raise the change notifications.
        /// </summary>
        private Byte precedence;
        private Byte destQueue;
        private Byte set8021dPri;
        private BoundedList<TelbezoOnuClassifClauseBase> clauses;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs a new <see cref="TelbezoOnuClassifRule"/> and
        /// initializes all properties to their default values.
        /// </summary>
        public TelbezoOnuClassifRule()
        {
            precedence = 0;
            destQueue = 0;
            set8021dPri = 0;
            // The list is created with a maximum of eight entries, matching the 8 given to the
            // framework in GetListInfo. The Clauses setter refuses any replacement list whose
            // bounds differ from the ones set here.
            clauses = new BoundedList<TelbezoOnuClassifClauseBase>(-1, 8);
        }

        /// <summary>
        /// Constructs a new <see cref="TelbezoOnuClassifRule"/>, initializing all of its
        /// properties to the supplied values.
        /// </summary>
        /// <param name="precedence"></param>
        /// <param name="destQueue"></param>
        /// <param name="set8021dPri"></param>
        /// <param name="clauses"></param>
        public TelbezoOnuClassifRule(
            Byte precedence,
            Byte destQueue,
            Byte set8021dPri,
            IEnumerable<TelbezoOnuClassifClauseBase> clauses)
            : this()
        {
            // Chaining to the default constructor first makes sure the clause list exists before
            // AddRange runs. Because the defaults are zero, passing a zero here raises no
            // PropertyChanged.
            Precedence = precedence;
            DestQueue = destQueue;
            Set8021dPri = set8021dPri;

            Clauses.AddRange(clauses);
        }

        /// <summary>
        /// Constructs a new <see cref="TelbezoOnuClassifRule"/>, initializing all of its
        /// properties to the supplied values.
        /// </summary>
        /// <param name="precedence"></param>
        /// <param name="destQueue"></param>
        /// <param name="set8021dPri"></param>
        /// <param name="clauses"></param>
        public TelbezoOnuClassifRule(
            Byte precedence,
            Byte destQueue,
            Byte set8021dPri,
            params TelbezoOnuClassifClauseBase[] clauses)
            : this()
        {
            Precedence = precedence;
            DestQueue = destQueue;
            Set8021dPri = set8021dPri;

            // The params form lets clauses be passed inline, for example new
            // TelbezoOnuClassifRule(1, 2, 0xFF, a, b). With no clauses the list stays empty.
            Clauses.AddRange(clauses);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Rule precedence
        /// </summary>
        public Byte Precedence
        {
            get
            {
                return precedence;
            }

            set
            {
                // Comparing before assigning means that writing the current value again, as Unpack
                // does when a decoded byte matches, raises no event.
                if (value == Precedence)
                    return;

                precedence = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Precedence"));
            }
        }
        /// <summary>
        /// Destination queue
        /// </summary>
        public Byte DestQueue
        {
            get
            {
                return destQueue;
            }

            set
            {
                if (value == DestQueue)
                    return;

                destQueue = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DestQueue"));
            }
        }
        /// <summary>
        /// Should always be set to 0xFF
        /// </summary>
        public Byte Set8021dPri
        {
            get
            {
                return set8021dPri;
            }

            set
            {
                if (value == Set8021dPri)
                    return;

                set8021dPri = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Set8021dPri"));
            }
        }
        /// <summary>
        /// Number of elements in <seealso cref="Clauses"/>
        /// </summary>
        public Byte ClausesCount { get { return (byte)Clauses.Count; } }
        /// <summary>
        /// Rule clauses
        /// </summary>
        public BoundedList<TelbezoOnuClassifClauseBase> Clauses
        {
            get
            {
                return clauses;
            }

            set
            {
                // Assigning the same reference does nothing. Null throws ArgumentNullException,
                // and a list with different MinimumEntries or MaximumEntries throws
                // ArgumentException. A caller replacing the list must therefore build it with the
                // same bounds as the existing one.
                if (value == Clauses)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                if (value.MinimumEntries != clauses.MinimumEntries ||
                    value.MaximumEntries != clauses.MaximumEntries)
                    throw new ArgumentException(
                        "MinimumEntries and MaximumEntries must match current value");

                clauses = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Clauses"));
            }
        }
        #endregion

        #region IEquatable<TelbezoOnuClassifRule> Members

        /// <summary>
        /// Equality based on field-by-field comparison
        /// </summary>
        /// <param name="other">The other class instance</param>
        /// <returns>True if the other class instance's fields all have
        /// values equal to this class instance's respective fields' 
        /// values; False otherwise.</returns>
        public bool Equals(TelbezoOnuClassifRule other)
        {
            if (other == null)
                return false;

            // Two rules are equal when all three bytes match and EntriesEqual reports that the
            // clause lists match. The null check makes a comparison with null return false instead
            // of throwing.
            return
                (Precedence.Equals(other.Precedence) &&
                (DestQueue.Equals(other.DestQueue) &&
                (Set8021dPri.Equals(other.Set8021dPri) &&
                ((Clauses.EntriesEqual(other.Clauses))))));
        }

        #endregion

        #region Methods
        /// <summary>
        /// Packs this instance into a stream
        /// </summary>
        /// <param name="writer">The binary writer given access to the underlying
        /// stream</param>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(Precedence);
            writer.Write(DestQueue);
            writer.Write(Set8021dPri);

            // The count byte is taken from the list at write time, so it always agrees with the
            // number of clauses written after it. Unpack relies on this count to know how many
            // clauses to read back.
            writer.Write(ClausesCount);
            for (int i = 0, count = Clauses.Count; i < count; i++)
                Clauses[i].Pack(writer);
        }

        /// <summary>
        /// Performs a shallow field-by-field clone of this instance.
        /// </summary>
        /// <returns>A clone of all of this instance's public field values.</returns>
        public TelbezoOnuClassifRule Clone()
        {
            TelbezoOnuClassifRule clone = new TelbezoOnuClassifRule();
            clone.Precedence = Precedence;
            clone.DestQueue = DestQueue;
            clone.Set8021dPri = Set8021dPri;

            // Clauses.Clone() gives the copy its own list object, so adding or removing clauses on
            // one rule does not affect the other. The assignment succeeds only if the cloned list
            // keeps the original bounds, since the setter checks them.
            clone.Clauses = Clauses.Clone();

            return clone;
        }

        /// <summary>
        /// Retrieves the number of bytes to encode this
        /// instance.
        /// </summary>
        /// <returns>Number of bytes needed to encode this
        /// instance.</returns>
        public Int32 GetByteLength()
        {
            int byteLength = 0;

            // The fixed part is four bytes. For example, a rule with two clauses whose
            // GetByteLength values are 5 and 7 encodes as 4 + 5 + 7 = 16 bytes, the same count
            // Pack writes.
            byteLength += sizeof(Byte);     // Precedence
            byteLength += sizeof(Byte);     // DestQueue
            byteLength += sizeof(Byte);     // Set8021dPri
            byteLength += sizeof(Byte);     // ClausesCount

            for (int i = 0, count = Clauses.Count; i < count; i++)
                byteLength += Clauses[i].GetByteLength();

            return byteLength;
        }

        /// <summary>
        /// Unpacks this instance from a stream
        /// </summary>
        /// <param name="reader">The binary reader given access to the underlying
        /// stream</param>
        public override void Unpack(BinaryReader reader)
        {
            // Each field is read in its own try, so the MessageUnpackException names the field
            // that failed. A stream ending after two bytes, for example, reports Set8021dPri.
            // Fields read before the failure stay assigned, so a failed Unpack can leave the
            // instance partly updated, and the original exception is not passed on.
            try
            {
                Precedence = reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("Precedence");
            }

            try
            {
                DestQueue = reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("DestQueue");
            }

            try
            {
                Set8021dPri = reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("Set8021dPri");
            }

            // The count is a single byte widened to UInt16, so it ranges from 0 to 255. A count of
            // 0 leaves the list empty and reads nothing further.
            UInt16 clausesCount = 0;
            try
            {
                clausesCount = reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("ClausesCount");
            }

            try
            {
                // Clearing first makes Unpack replace any existing clauses rather than append to
                // them. TelbezoOnuClassifClauseBase.StaticUnpack decodes each clause from the
                // current stream position, so the clauses must follow one another directly after
                // the count byte.
                Clauses.Clear();
                while (Clauses.Count < clausesCount)
                {
                    TelbezoOnuClassifClauseBase element = TelbezoOnuClassifClauseBase.StaticUnpack(reader);

                    Clauses.Add(element);
                }
            }
            catch (MessageUnpackException e)
            {
                // Only MessageUnpackException is caught here. Its FailurePath is passed on
                // together with the name Clauses, while other exception types propagate unchanged.
                throw new MessageUnpackException("Clauses", e.FailurePath);
            }
        }
        #endregion

        #region ICloneable members

        /// <summary>
        /// The explicit ICloneable implementation returns the same copy as the typed Clone method.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        
        #endregion
    }

    internal class TelbezoOnuClassifRuleDescriptor : StructureDescriptor<TelbezoOnuClassifRule>
    {
        public TelbezoOnuClassifRuleDescriptor()
            : base("TelbezoOnuClassifRule",
            "Telbezo ONU Classif Rule",
			"A single TELBEZO ONU classification rule",
			Categories.Telbezo)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Fields are listed in the same order as the wire layout, with ClausesCount just
            // before Clauses.
            return new IFieldDescriptor[]
            {
                new TelbezoOnuClassifRule_PrecedenceFieldDescriptor(),
                new TelbezoOnuClassifRule_DestQueueFieldDescriptor(),
                new TelbezoOnuClassifRule_Set8021dPriFieldDescriptor(),
                new TelbezoOnuClassifRule_ClausesCountFieldDescriptor(),
                new TelbezoOnuClassifRule_ClausesFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// Each field descriptor reads and writes through the public property, so edits made through
    /// the framework raise the same change notifications as direct assignments.
    /// </summary>
    internal class TelbezoOnuClassifRule_PrecedenceFieldDescriptor :
		FieldDescriptor<Byte, TelbezoOnuClassifRule>
    {
        public TelbezoOnuClassifRule_PrecedenceFieldDescriptor()
            : base("Precedence",
                   "Precedence",
			       "Rule precedence")
        {
        }

        public override Byte GetValue(TelbezoOnuClassifRule parent)
        {
            return parent.Precedence;
        }

        public override void SetValue(TelbezoOnuClassifRule parent, Byte value)
        {
            parent.Precedence = value;
        }
    }
    internal class TelbezoOnuClassifRule_DestQueueFieldDescriptor :
		FieldDescriptor<Byte, TelbezoOnuClassifRule>
    {
        public TelbezoOnuClassifRule_DestQueueFieldDescriptor()
            : base("DestQueue",
                   "Dest Queue",
			       "Destination queue")
        {
        }

        public override Byte GetValue(TelbezoOnuClassifRule parent)
        {
            return parent.DestQueue;
        }

        public override void SetValue(TelbezoOnuClassifRule parent, Byte value)
        {
            parent.DestQueue = value;
        }
    }
    internal class TelbezoOnuClassifRule_Set8021dPriFieldDescriptor :
		FieldDescriptor<Byte, TelbezoOnuClassifRule>
    {
        public TelbezoOnuClassifRule_Set8021dPriFieldDescriptor()
            : base("Set8021dPri",
                   "Set8021d Pri",
			       "Should always be set to 0xFF")
        {
        }

        public override Byte GetValue(TelbezoOnuClassifRule parent)
        {
            return parent.Set8021dPri;
        }

        public override void SetValue(TelbezoOnuClassifRule parent, Byte value)
        {
            parent.Set8021dPri = value;
        }
    }
    internal class TelbezoOnuClassifRule_ClausesCountFieldDescriptor :
		FieldDescriptor<Byte, TelbezoOnuClassifRule>
    {
        public TelbezoOnuClassifRule_ClausesCountFieldDescriptor()
            : base("ClausesCount",
                   "Clauses Count",
			       "Number of elements in Clauses")
        {
        }

        /// <summary>
        /// Returning false marks the count as read-only. There is no SetValue override because the
        /// value always comes from Clauses.Count.
        /// </summary>
        public override Boolean CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override Byte GetValue(TelbezoOnuClassifRule parent)
        {
            return parent.ClausesCount;
        }
    }
    internal class TelbezoOnuClassifRule_ClausesFieldDescriptor :
		FieldDescriptor<BoundedList<TelbezoOnuClassifClauseBase>, TelbezoOnuClassifRule>
    {
        public TelbezoOnuClassifRule_ClausesFieldDescriptor()
            : base("Clauses",
                   "Clauses",
			       "Rule clauses")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // The 8 matches the list maximum set in the constructor, and the count descriptor
            // links the list to its ClausesCount field.
            return new ListFieldInfo<TelbezoOnuClassifClauseBase>(
				null,
				8,
				new TelbezoOnuClassifRule_ClausesCountFieldDescriptor(),
				null);
        }

        public override BoundedList<TelbezoOnuClassifClauseBase> GetValue(TelbezoOnuClassifRule parent)
        {
            return parent.Clauses;
        }

        public override void SetValue(TelbezoOnuClassifRule parent, BoundedList<TelbezoOnuClassifClauseBase> value)
        {
            parent.Clauses = value;
        }
    }
}
