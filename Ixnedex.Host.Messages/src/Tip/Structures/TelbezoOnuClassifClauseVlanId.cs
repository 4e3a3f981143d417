/*
 * Holds one VLAN ID classification clause: a reserved block, a 16-bit value and an operator,
 * behind properties that raise change notifications. The default constructor fixes the base Field
 * to VlanId. The Field override only validates, so the clause kind can never change. Pack writes
 * the base part first and then these fields. UnpackClassifiedFields reads them back in the same
 * order into the existing objects and turns any read failure into a MessageUnpackException that
 * names the field.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using System.ComponentModel;
    using System.IO;

    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages;
    using Ixnedex.Host.Messages.Tip;

    public class TelbezoOnuClassifClauseVlanId : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseVlanId>
    {
        /// <summary>
        /// The constructor fixes this list at exactly four entries, and the Reserved setter rejects
        /// any list whose bounds differ.
        /// </summary>
        private BoundedList<byte> reserved;
        private ushort val;
        private TelbezoOnuClassifOperator op;

        public TelbezoOnuClassifClauseVlanId()
        {
            reserved = new BoundedList<byte>(4, 4);
            val = 0;
            op = TelbezoOnuClassifOperator.NeverMatch;
            // Written to the base property directly because the overridden setter below stores
            // nothing.
            base.Field = TelbezoOnuClassifField.VlanId;
        }

        public TelbezoOnuClassifClauseVlanId(ushort val, TelbezoOnuClassifOperator op) : this()
        {
            Val = val;
            Op = op;
        }

        public BoundedList<byte> Reserved
        {
            get
            {
                return reserved;
            }

            set
            {
                // Assigning the list already held returns early without raising PropertyChanged;
                // the checks that follow keep Reserved non-null with bounds of four to four.
                if (value == Reserved) return;
                if (value == null) { throw new ArgumentNullException(); }
                if (value.MinimumEntries != reserved.MinimumEntries || value.MaximumEntries != reserved.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                reserved = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }

        public ushort Val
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

        public override TelbezoOnuClassifField Field
        {
            get
            {
                return base.Field;
            }

            set
            {
                // Setting VlanId is accepted but changes nothing; any other value throws.
                if (value != TelbezoOnuClassifField.VlanId) { throw new MessageFrameworkOperationException("Classifier value cannot be changed from VlanId"); }
            }
        }

        public bool Equals(TelbezoOnuClassifClauseVlanId other)
        {
            if (other == null) return false;
            return base.Equals(other) && Reserved.EntriesEqual(other.Reserved) && Val.Equals(other.Val) && Op.Equals(other.Op);
        }

        public override bool Equals(TelbezoOnuClassifClauseBase other)
        {
            if (other == null) return false;
            // IsAssignableFrom lets derived clause types through to the typed comparison; any
            // other clause kind compares unequal.
            if (typeof(TelbezoOnuClassifClauseVlanId).IsAssignableFrom(other.GetType()))
            {
                return Equals((TelbezoOnuClassifClauseVlanId)other);
            }

            return false;
        }

        public override void Pack(BinaryWriter writer)
        {
            // Wire order is the base part, then the four reserved bytes, then the value as two
            // bytes in BinaryWriter's little-endian order, then the operator cast to one byte.
            base.Pack(writer);
            for (var reservedIterator = 0; reservedIterator < Reserved.Count; reservedIterator++)
            {
                writer.Write(Reserved[reservedIterator]);
            }

            writer.Write(Val);
            writer.Write((byte)Op);
        }

        public TelbezoOnuClassifClauseVlanId CloneSpecific()
        {
            var result = new TelbezoOnuClassifClauseVlanId();
            result.Reserved = Reserved.Clone();
            result.Val = Val;
            result.Op = Op;
            return result;
        }

        protected override int GetSpecificByteLength()
        {
            var result = 0;
            // 4 reserved bytes + 2 for Val + 1 for Op = 7, matching what Pack writes after the
            // base part.
            result += 4;
            result += 2;
            result += 1;
            return result;
        }


        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Overwrites the existing four entries in place, so the number of reserved bytes
                // read comes from the list, not from the stream.
                for (var reservedIterrator = 0; reservedIterrator < Reserved.Count; reservedIterrator++)
                {
                    Reserved[reservedIterrator] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Reserved");
            }

            try
            {
                Val = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Val");
            }

            try
            {
                // Any byte is cast to the enum without a range check.
                Op = (TelbezoOnuClassifOperator)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Op");
            }
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
