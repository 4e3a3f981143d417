/*
 * Holds a classification clause that matches on the next-header field: fifteen reserved bytes, the
 * byte value to match, and the operator applied when it matches. The base class carries the Field
 * classifier and its own bytes, and this class adds a 17-byte body that Pack,
 * UnpackClassifiedFields and GetSpecificByteLength each walk in the same order. The Field
 * classifier is fixed to NxtHdr, and Reserved is held in a list bounded to exactly fifteen
 * entries.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using System.IO;

//This file was automatically generated.

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Telbezo ONU Classif Clause Nxt Hdr (TELBEZO ONU Classification 16 bytes)
    /// </summary>
    public class TelbezoOnuClassifClauseNxtHdr : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseNxtHdr>
    {
        #region Values

        /// <summary>
        /// Reserved
        /// </summary>
        BoundedList<byte> reserved;

        /// <summary>
        /// The value to match
        /// </summary>
        byte val;

        /// <summary>
        /// The operation to perform if matched
        /// </summary>
        TelbezoOnuClassifOperator op;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoOnuClassifClauseNxtHdr"/> class.
        /// </summary>
        public TelbezoOnuClassifClauseNxtHdr()
        {
            // The minimum and maximum are both 15, and the Reserved setter rejects any replacement
            // list whose bounds differ.
            reserved = new BoundedList<byte>(15, 15);

            val = 0;

            // A new clause defaults to NeverMatch, with a match value of 0.
            op = TelbezoOnuClassifOperator.NeverMatch;

            // Field is set through base because the Field override setter stores nothing and only
            // rejects other classifiers.
            base.Field = TelbezoOnuClassifField.NxtHdr;
        }
    
        public TelbezoOnuClassifClauseNxtHdr(byte val, TelbezoOnuClassifOperator op)
            : this()
        {
            Val = val;
            Op = op;
        }

            /// <summary>
        /// Gets or sets the Reserved
        /// </summary>
        public BoundedList<byte> Reserved
        {
            get
            {
                return reserved;
            }
            set
            {
                // Reassigning the same list is ignored and null throws. A list with bounds other
                // than 15 to 15 throws ArgumentException.
                if (ReferenceEquals(value, Reserved))
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                if (value.MinimumEntries != this.reserved.MinimumEntries
                    || value.MaximumEntries != this.reserved.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.reserved = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }
    
        /// <summary>
        /// Gets or sets the Val
        /// </summary>
        public byte Val
        {
            get
            {
                return val;
            }
            set
            {
                if (value == Val)
                {
                    return;
                }

                val = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }
        }
        
        /// <summary>
        /// Gets or sets the Op
        /// </summary>
        public TelbezoOnuClassifOperator Op
        {
            get
            {
                return op;
            }
            set
            {
                if (value == Op)
                {
                    return;
                }

                op = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Op"));
            }
        }

        /// <summary>
        /// Gets or sets the object's classifier
        /// </summary>
        public override TelbezoOnuClassifField Field
        {
            get
            {
                return base.Field;
            }
            set
            {
                // Only NxtHdr is accepted, and accepting it changes nothing.
                if (value != TelbezoOnuClassifField.NxtHdr)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from NxtHdr");
                }
            }
        }
        /// <summary>
        /// Determines if the given object is equal to the current object.
        /// </summary>
        /// <param name="other">The object to compare with.</param>
        /// <returns>true if the two objects are equal; otherwise, false.</returns>
        public bool Equals(TelbezoOnuClassifClauseNxtHdr other)
        {
            if (other == null)
            {
                return false;
            }

            // The reserved bytes take part in equality, so two clauses that differ only in
            // reserved content are not equal.
            if (base.Equals(other)
                && this.Reserved.EntriesEqual(other.Reserved)
                && this.Val.Equals(other.Val)
                && this.Op.Equals(other.Op))
            {
                return true;
            }

            return false;
        }

        public override bool Equals(TelbezoOnuClassifClauseBase other)
        {
            // other must be this type or derived from it before the typed comparison runs; other
            // Field variants return false.
            return other != null && typeof(TelbezoOnuClassifClauseNxtHdr).IsAssignableFrom(other.GetType()) && Equals((TelbezoOnuClassifClauseNxtHdr)other);
        }
    
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Writes as many bytes as Reserved holds, then Val and Op as one byte each.
            for (int i = 0; i < Reserved.Count; i++)
            {
                writer.Write(Reserved[i]);
            }
            
            writer.Write(Val);

            writer.Write((byte)Op);
        }

        /// <summary>
        /// Clones this object as the specific type.
        /// </summary>
        public TelbezoOnuClassifClauseNxtHdr CloneSpecific()
        {
            TelbezoOnuClassifClauseNxtHdr result = new TelbezoOnuClassifClauseNxtHdr();
            // The reserved list is cloned so the clone does not share it. The setter requires the
            // clone to keep the 15 to 15 bounds, or it throws.
            result.Reserved = this.Reserved.Clone();
            result.Val = this.Val;
            result.Op = this.Op;
            return result;
        }

        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // The 15 reserved bytes plus Val and Op give 17, matching what Pack writes after the
            // base.
            length += 15;
            length++;
            length++;
            return length;
        }
        
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Existing entries are overwritten in place, so the number of bytes read equals
                // Reserved.Count rather than a fixed 15.
                for (int i = 0; i < Reserved.Count; i++)
                {
                    Reserved[i] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                // Any failure is reported as a MessageUnpackException naming the field. The inner
                // exception is dropped, and entries already read stay changed.
                throw new MessageUnpackException("Reserved");
            }
            
            try
            {
                Val = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Val");
            }

            try
            {
                // The cast takes any byte, whether TelbezoOnuClassifOperator names it or not, so
                // an unknown value does not throw here; the catch covers the read itself.
                Op = (TelbezoOnuClassifOperator)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Op");
            }
        }

        #region ICloneable Members

        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
}
