using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// TELBEZO ONU Classification 6 bytes
    /// </summary>
    public class TelbezoOnuClassifClauseSourcePort : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseSourcePort>
    {
        #region Instance Management
        /// <summary>
        /// Fixed at exactly 4 entries; the Reserved setter rejects lists with other bounds.
        /// </summary>
        private BoundedList<byte> reserved;
        private UInt16 val;
        private TelbezoOnuClassifOperator op;

        #region Constructors and Initializers

        /// <summary>
        /// Default constructor initializes all values to their default
        /// </summary>
        public TelbezoOnuClassifClauseSourcePort()
            : base()
        {
            // Minimum and maximum are both 4, so the list always holds the 4 bytes that Pack
            // writes.
            reserved = new BoundedList<byte>(4, 4);
            val = 0;
            // NeverMatch is the default, so a freshly built clause matches nothing until Op is
            // set.
            op = TelbezoOnuClassifOperator.NeverMatch;
            // The field is set on the base directly because this class's own Field setter stores
            // nothing.
            base.Field = TelbezoOnuClassifField.SourcePort;
        }

        /// <summary>
        /// Constructor that takes the values for all fields as parameters
        /// </summary>
        /// <param name="val">The value to match</param>
        /// <param name="op">The operation to perform if matched</param>
        public TelbezoOnuClassifClauseSourcePort(UInt16 val, TelbezoOnuClassifOperator op)
            : this()
        {
            this.Val = val;
            this.Op = op;
        }
        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Reserved bytes (set to 0)
        /// </summary>
        public BoundedList<byte> Reserved
        {
            get
            {
                return reserved;
            }
            set
            {
                if (value == Reserved) return;
                if (value == null) throw new ArgumentNullException();

                // Only lists with the same 4 to 4 bounds are accepted, which keeps the packed
                // length fixed.
                if (value.MinimumEntries != this.reserved.MinimumEntries ||
                    value.MaximumEntries != this.reserved.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.reserved = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }

        /// <summary>
        /// The value to match
        /// </summary>
        public UInt16 Val
        {
            get
            {
                return val;
            }
            set
            {
                if (value == Val) return;
                val = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }
        }

        /// <summary>
        /// The operation to perform if matched
        /// </summary>
        public TelbezoOnuClassifOperator Op
        {
            get
            {
                return op;
            }
            set
            {
                if (value == Op) return;
                op = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Op"));
            }
        }

        /// <summary>
        /// The field in the classification clause (i.e., the field on which to
        /// examine for this classifier).
        /// </summary>
        public override TelbezoOnuClassifField Field
        {
            get { return base.Field; }
            // Assigning SourcePort is a no-op, and any other value throws, so the field can never
            // change.
            set
            {
                if (value != TelbezoOnuClassifField.SourcePort)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from SourcePort");
            }
        }
        #endregion

        #region Object.Equals support and Cloning methods

        /// <summary>
        /// Used internally by Object.Equals
        /// </summary>
        /// <param name="other">Other TelbezoOnuClassifClauseSourcePort to compare</param>
        /// <returns>True if equal, False otherwise</returns>
        public bool Equals(TelbezoOnuClassifClauseSourcePort other)
        {
            if ((object)other == null) return false;

            // base.Equals also compares the common clause fields, so clauses for different fields
            // never compare equal.
            return base.Equals(other) &&
                this.Reserved.EntriesEqual(other.Reserved) &&
                this.Val.Equals(other.Val) &&
                this.Op.Equals(other.Op);
        }

        /// <summary>
        /// Compares two equal TelbezoOnuClassifClauseSourcePort objects for equality
        /// </summary>
        /// <param name="other">Other TelbezoOnuClassifClauseSourcePort to compare</param>
        /// <returns>True if equal, False otherwise</returns>
        public override bool Equals(TelbezoOnuClassifClauseBase other)
        {
            if ((object)other == null) return false;
            // A subclass instance also passes this type check and is compared on SourcePort fields
            // only.
            if (!typeof(TelbezoOnuClassifClauseSourcePort).IsAssignableFrom(other.GetType())) return false;

            return Equals((TelbezoOnuClassifClauseSourcePort)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            // The base part is written first, then 4 reserved bytes, a 2-byte Val, and a 1-byte
            // Op.
            base.Pack(writer);
            for (int i = 0; i < Reserved.Count; i++)
            {
                writer.Write(Reserved[i]);
            }
            // BinaryWriter writes UInt16 little-endian, and ReadUInt16 reads it back the same way.
            writer.Write(Val);
            // Op is truncated to one byte, so operator values must fit in a byte.
            writer.Write((byte)Op);
        }
        /// <summary>
        /// Returns a deep copy of this object
        /// </summary>
        public TelbezoOnuClassifClauseSourcePort CloneSpecific()
        {
            TelbezoOnuClassifClauseSourcePort item = new TelbezoOnuClassifClauseSourcePort();

            // Going through the setter works because the clone's list keeps the same 4 to 4
            // bounds.
            item.Reserved = this.Reserved.Clone();
            item.Val = this.Val;
            item.Op = this.Op;

            return item;

        }

        protected override int GetSpecificByteLength()
        {
            int length = 0;

            // Specific part: 4 + 2 + 1 = 7 bytes, which the base adds to its own length.
            length += 4;    // Reserved
            length += 2;    // Val
            length += 1;    // Op

            return length;
        }
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {     
            try
            {
                // The list is filled in place, so it must already hold 4 entries, as the
                // constructor ensures.
                for (int i = 0; i < Reserved.Count; i++)
                {
                    Reserved[i] = reader.ReadByte();
                }
            }
            catch (Exception)
            {

                throw new MessageUnpackException("Reserved");
            }

            try
            {
                Val = (UInt16)reader.ReadUInt16();
            }
            catch (Exception)
            {

                throw new MessageUnpackException("Val");
            }

            try
            {
                // Any byte is accepted without a range check, so undefined operator values can
                // appear in Op.
                Op = (TelbezoOnuClassifOperator)reader.ReadByte();
            }
            catch (Exception)
            {

                throw new MessageUnpackException("Op");
            }

        }

        /// <summary>
        /// Returns the typed deep copy from CloneSpecific, boxed as object for the base override.
        /// </summary>
        public override object Clone()
        {
            return (object)CloneSpecific();
        }

        #endregion
    }
}
