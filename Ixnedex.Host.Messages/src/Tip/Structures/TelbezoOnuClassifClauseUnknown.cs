using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// A TELBEZO ONU Classification Clause with an Unknown field
    /// </summary>
    public class TelbezoOnuClassifClauseUnknown : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseUnknown>
    {
        /// <summary>
        /// Holds exactly 16 bytes: the list is created with minimum and maximum of 16, and the
        /// setter refuses any list whose bounds differ.
        /// </summary>
        private BoundedList<byte> val;
        private TelbezoOnuClassifOperator op;

        /// <summary>
        /// Default constructor for a TELBEZO ONU Classification Clause with an Unknown field
        /// </summary>
        public TelbezoOnuClassifClauseUnknown()
        {
            // Bounds of 16 and 16 give a fixed size, so Pack, GetSpecificByteLength and
            // UnpackClassifiedFields can all rely on Val.Count being 16.
            val = new BoundedList<byte>(16, 16);
            // A fresh clause starts as NeverMatch on a field code no known clause uses, so it packs
            // and unpacks as an unknown clause; unpacking or the parameterised constructor then
            // overwrites the code or the operator.
            op = TelbezoOnuClassifOperator.NeverMatch;
            base.Field = (TelbezoOnuClassifField)0xFF;
        }

        /// <summary>
        /// Constructor for a TELBEZO ONU Classification Clause with an Unknown field
        /// </summary>
        /// <param name="val">The value to match</param>
        /// <param name="op">The operation to perform if matched</param>
        public TelbezoOnuClassifClauseUnknown(IList<byte> val, TelbezoOnuClassifOperator op)
            : this()
        {
            // Copies the entries into the existing fixed-size list rather than replacing it, so
            // the 16-entry bounds are kept.
            Val.SetEntries(val);
            Op = op;
        }

        #region Properties
        /// <summary>
        /// The value to match
        /// </summary>
        public BoundedList<byte> Val
        {
            get { return val; }
            set
            {
                // Assigning the same instance raises no PropertyChanged event.
                if (ReferenceEquals(value, Val))
                {
                    // No change
                    return;
                }

                if (ReferenceEquals(value, null))
                {
                    throw new ArgumentNullException();
                }
                // Only a list with the same 16/16 bounds is accepted, which keeps the packed
                // length fixed at 16 value bytes.
                if (value.MinimumEntries != val.MinimumEntries ||
                    value.MaximumEntries != val.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                val = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }
        }

        /// <summary>
        /// The operation to perform if matched
        /// </summary>
        public TelbezoOnuClassifOperator Op
        {
            get { return op; }
            set
            {
                if (value == Op)
                {
                    // No change
                    return;
                }

                op = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Op"));
            }
        }
        #endregion

        #region Equals
        /// <summary>
        /// Indicates if the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        public bool Equals(TelbezoOnuClassifClauseUnknown other)
        {
            if (other == null)
            {
                return false;
            }

            // Compares Val by its entries rather than by reference, so two clauses built
            // separately with the same bytes are equal.
            return base.Equals(other) &&
                Val.EntriesEqual(other.Val) &&
                Op.Equals(other.Op);
        }

        /// <summary>
        /// Indicates if the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        public override bool Equals(TelbezoOnuClassifClauseBase other)
        {
            // Accepts any instance assignable to this type, so a derived object can compare equal
            // to a base-typed clause holding the same fields.
            return other != null &&
                typeof(TelbezoOnuClassifClauseUnknown).IsAssignableFrom(other.GetType()) &&
                Equals((TelbezoOnuClassifClauseUnknown)other);
        }
        #endregion

        #region Pack
        /// <summary>
        /// Packs the current message part into an instance of <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The <see cref="BinaryWriter"/> to pack the message part into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The common fields come first on the wire, then 16 value bytes, then one operator
            // byte.
            base.Pack(writer);
            for (int i = 0; i < Val.Count; i++)
            {
                writer.Write(Val[i]);
            }
            writer.Write((byte)Op);
        }
        #endregion

        #region CloneSpecific
        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public TelbezoOnuClassifClauseUnknown CloneSpecific()
        {
            TelbezoOnuClassifClauseUnknown ret = new TelbezoOnuClassifClauseUnknown();
            // Clones the list so the copy does not share a byte buffer with the original.
            ret.Val = Val.Clone();
            ret.Op = Op;
            ret.Field = Field;
            return ret;
        }
        #endregion

        #region GetSpecificByteLength
        /// <summary>
        /// Returns the number of bytes required to pack the current structure.
        /// </summary>
        /// <returns>The number of bytes required to pack the current structure.</returns>
        protected override int GetSpecificByteLength()
        {
            int ret = 0;
            // Fixed at 16 because Val can never hold any other count; together with Op this gives
            // 17 specific bytes.
            ret += 16; // Val
            ret += 1; // Op
            return ret;
        }
        #endregion

        #region UnpackClassifiedFields
        /// <summary>
        /// Unpack the type-specific fields
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Fills the existing 16 slots in place, so exactly 16 bytes are consumed whatever the
            // stream holds after them.
            try
            {
                for (int i = 0; i < Val.Count; i++)
                {
                    Val[i] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                // Any read failure, including a short stream, is reported under the name of the
                // field being read.
                throw new MessageUnpackException("Val");
            }

            try
            {
                // The byte is cast without a range check, so a value outside the enum is kept as
                // it is.
                this.Op = (TelbezoOnuClassifOperator)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Op");
            }
        }
        #endregion

        #region Clone
        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
}
