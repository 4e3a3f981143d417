/*
 * Models an ONU classification clause that matches on IP TOS, holding five reserved bytes, the
 * value to match and an operator. The Field classifier is pinned to IpTos by the constructor and
 * the overridden setter. Pack appends the clause's own bytes after whatever the base class writes,
 * UnpackClassifiedFields reads them back in the same order, and GetSpecificByteLength counts those
 * 7 bytes. Equality and cloning add the reserved bytes, value and operator on top of the base
 * comparison.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoOnuClassifClauseIpTos : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseIpTos>
    {
        /// <summary>
        /// Fixed-size list: it is built with 5 as both minimum and maximum, and the setter accepts
        /// only lists with the same bounds.
        /// </summary>
        private BoundedList<byte> reserved;
        private byte val;
        private TelbezoOnuClassifOperator op;
        
        public TelbezoOnuClassifClauseIpTos()
        : base() {
            reserved = new BoundedList<byte> (5, 5);
            val = 0;
            // A new clause starts with a zero value and the NeverMatch operator.
            op = TelbezoOnuClassifOperator.NeverMatch;
            // Goes through the overridden setter, which accepts only IpTos.
            Field = TelbezoOnuClassifField.IpTos;
        }
        
        public TelbezoOnuClassifClauseIpTos(byte val, TelbezoOnuClassifOperator op)
        : this() {
            this.Val = val;
            this.Op = op;
        }
        
        public BoundedList<byte> Reserved {
            get { return reserved; }
            set {
                if (value == Reserved) {
                    return;
                }
                
                if (value == null) {
                    throw new ArgumentNullException ();
                }
                
                // Compares bounds, not contents, so any list whose minimum and maximum are both 5
                // is accepted whatever bytes it holds.
                if (value.MinimumEntries != reserved.MinimumEntries || value.MaximumEntries != reserved.MaximumEntries) {
                    throw new ArgumentException ("MinimumEntries and MaximumEntries must match current value");
                }
                
                reserved = value;
                OnPropertyChanged (new PropertyChangedEventArgs ("Reserved"));
            }
        }
        
        public byte Val {
            get { return val; }
            set {
                if (value == Val) {
                    return;
                }
                
                val = value;
                OnPropertyChanged (new PropertyChangedEventArgs ("Val"));
            }
        }
        
        public TelbezoOnuClassifOperator Op {
            get { return op; }
            set {
                if (value == Op) {
                    return;
                }
                
                op = value;
                OnPropertyChanged (new PropertyChangedEventArgs ("Op"));
            }
        }
        public override TelbezoOnuClassifField Field {
            get { return base.Field; }
            set {
                // Only IpTos passes, and it is stored in the base.
                if (value != TelbezoOnuClassifField.IpTos) {
                    throw new MessageFrameworkOperationException(
                        "Classifier value cannot be changed from IpTos");
                }
                base.Field = value;
            }
        }

        #region IEquatable<TelbezoOnuClassifClauseIpTos> Members

        public bool Equals(TelbezoOnuClassifClauseIpTos other)
        {
            if (other == null) {
                return false;
            }
            
            // Starts from the base comparison, then ANDs in this clause's three fields.
            bool result = base.Equals (other);
            
            result &= Reserved.EntriesEqual (other.Reserved);
            result &= Val.Equals (other.Val);
            result &= Op.Equals (other.Op);
        
            return result;
        }
        
        #endregion
        
        #region TelbezoOnuClassifClauseBase Overrides

        /// <summary>
        /// Accepts only clauses whose runtime type is this class or derives from it. Null or any
        /// other clause type compares unequal without reaching the typed Equals.
        /// </summary>
        public override bool Equals(TelbezoOnuClassifClauseBase other) {
            return other != null
                && typeof (TelbezoOnuClassifClauseIpTos).IsAssignableFrom (other.GetType ())
                && Equals ((TelbezoOnuClassifClauseIpTos) other);
        }
                
        /// <summary>
        /// Byte order after the base part: Reserved[0] to Reserved[4], then Val, then Op cast to a
        /// single byte.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            base.Pack (writer);
            for (int itr = 0; itr < Reserved.Count; itr++) {
                writer.Write (Reserved [itr]);
            }
            writer.Write (Val);
            writer.Write ((byte) Op);
        }
        
        #endregion
        
        #region TelbezoOnuClassifClauseIpTos Methods

        public TelbezoOnuClassifClauseIpTos CloneSpecific()
        {
            TelbezoOnuClassifClauseIpTos other = new TelbezoOnuClassifClauseIpTos();
            // Clones the list rather than assigning it, and the cast back to BoundedList<byte>
            // lets the setter's bounds check run. Field is not copied; the new instance's
            // constructor sets it to IpTos.
            other.Reserved = (BoundedList<byte>)Reserved.Clone ();
            other.Val = Val;
            other.Op = Op;
        
            return other;
        }
        
        #endregion
        
        #region TelbezoOnuClassifClauseBase Hooks

        protected override int GetSpecificByteLength()
        {
            int result = 0;
            result += 5;
            result++;
            // 5 reserved bytes + 1 for Val + 1 for Op = 7.
            result++;
        
            return result;
        }
        
        /// <summary>
        /// Reads in the order Pack writes after base.Pack. Each field's failure is rethrown as
        /// MessageUnpackException naming that field.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try {
                // Overwrites the existing five entries in place, so the list keeps its fixed
                // bounds.
                for (int itr = 0; itr < Reserved.Count; itr++) {
                    Reserved [itr] = reader.ReadByte ();
                }
            } catch (Exception) {
                throw new MessageUnpackException("Reserved");
            }
            try {
                Val = reader.ReadByte ();
            } catch (Exception) {
                throw new MessageUnpackException("Val");
            }
            try {
                // The enum cast accepts any byte, including values with no named operator.
                Op = (TelbezoOnuClassifOperator)reader.ReadByte ();
            } catch (Exception) {
                throw new MessageUnpackException("Op");
            }
        }
        #endregion
        
        #region ICloneable Members

        /// <summary>
        /// Overrides the base Clone and returns the CloneSpecific copy typed as object.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific ();
        }
        #endregion
    }
}
