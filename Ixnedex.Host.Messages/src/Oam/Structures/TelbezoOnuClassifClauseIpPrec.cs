/*
 * Models a classification clause whose classifier is fixed at IpPrec, and packs it after the base
 * part as five reserved bytes, one value byte and one operator byte. The descriptor classes below
 * expose the three fields by name and route reads and writes through the clause's properties.
 * Those properties keep the same rules as direct callers: bounds checks, null checks and change
 * events. The wire order in Pack and UnpackClassifiedFields matches the order of the fields listed
 * in GetFields.
 */
using Ixnedex.Host.MessageFramework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Class TelbezoOnuClassifClauseIpPrec

    /// <summary>
    /// Encloses a Telbezo ONU Classif Clause Ip Prec.
    /// This class is NOT thread safe in general. You must lock on SyncRoot around
    /// thread-critical operations.
    /// </summary>
    public class TelbezoOnuClassifClauseIpPrec : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseIpPrec>
    {
        /// <summary>
        /// Fixed at exactly 5 entries by the 5/5 bounds, and not set by the value-taking
        /// constructor.
        /// </summary>
        private BoundedList<byte> reserved;
        private byte val;
        private TelbezoOnuClassifOperator op;

        public TelbezoOnuClassifClauseIpPrec()
        {
            reserved = new BoundedList<byte>(5, 5); /* assign default to not break INotifyPropertyChanged linking */
            val = 0; /* assign default to not break INotifyPropertyChanged linking */
            // NeverMatch is the operator that a newly constructed clause carries until Op is
            // assigned.
            op = TelbezoOnuClassifOperator.NeverMatch; /* assign default to not break INotifyPropertyChanged linking */
            
            // set the static classified fields
            base.Field = TelbezoOnuClassifField.IpPrec;
        }

        /// <summary>
        /// Only Val and Op are taken here, and Reserved keeps whatever the 5-entry default list
        /// holds.
        /// </summary>
        public TelbezoOnuClassifClauseIpPrec(byte val, TelbezoOnuClassifOperator op) : this()
        {
            Val = val;
            Op = op;
        }

        public BoundedList<byte> Reserved
        {
            get { return this.reserved; }
            set
            {
                if (value == this.Reserved) { return; }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // The replacement list must keep the 5/5 bounds, otherwise the packed length would
                // no longer match GetSpecificByteLength.
                if (value.MinimumEntries != this.reserved.MinimumEntries || value.MaximumEntries != this.reserved.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.reserved = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }


        public byte Val
        {
            get { return this.val; }
            set
            {
                if (value == this.Val) { return; }
                this.val = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }
        }


        public TelbezoOnuClassifOperator Op
        {
            get { return this.op; }
            set
            {
                if (value == this.Op) { return; }
                this.op = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Op"));
            }
        }

        /// <summary>
        /// Writes with IpPrec are accepted and ignored, and any other value throws. The stored
        /// classifier comes from the constructor's base.Field assignment.
        /// </summary>
        public override TelbezoOnuClassifField Field
        {
            get
            {
                return (TelbezoOnuClassifField)base.Field;
            }
            set
            {
                if (value != (TelbezoOnuClassifField)TelbezoOnuClassifField.IpPrec)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from IpPrec");
                }
            }
        }
        
        #region IEquatable<TelbezoOnuClassifClauseIpPrec> Members

        public bool Equals(TelbezoOnuClassifClauseIpPrec other)
        {
            if (other == null) { return false; /* guard clause */ }
            // Reserved takes part in equality, so two clauses that differ only in their reserved
            // bytes compare unequal.
            if (base.Equals(other) &&
                Reserved.EntriesEqual(other.Reserved) &&
                Val.Equals(other.Val) &&
                Op.Equals(other.Op))
            {
                return true;
            }
            return false;
        }
       
        #endregion

        #region IEquatable<TelbezoOnuClassifClauseBase> Members

        public override bool Equals(TelbezoOnuClassifClauseBase other)
        {
            if (other == null) { return false; /* guard clause */ }
            if (!typeof(TelbezoOnuClassifClauseIpPrec).IsAssignableFrom(other.GetType())) { return false; }

            return this.Equals((TelbezoOnuClassifClauseIpPrec)other);
        }

        #endregion
        
        #region PackableBase Overrides

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            for (int i = 0; i < Reserved.Count; ++i)
            {
                    writer.Write(Reserved[i]);
            }
            writer.Write(Val);
            // The operator is narrowed to a single byte on the wire.
            writer.Write((byte)Op);

        }

        public TelbezoOnuClassifClauseIpPrec CloneSpecific()
        {
            // The constructor sets Field to IpPrec, so Field does not need copying.
            TelbezoOnuClassifClauseIpPrec clone = new TelbezoOnuClassifClauseIpPrec();

            clone.Reserved = Reserved.Clone();
            clone.Val = Val;
            clone.Op = Op;

            return clone;
        }
        #endregion

        #region IHasByteLength

        /// <summary>
        /// Five reserved bytes, then one for Val and one for Op, which gives 7 bytes after the base
        /// part.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            
            length += 5;
            length += 1;
            length += 1;

            return length;
        }
        #endregion

        #region MessageBase Overrides
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                for (int i = 0; i < Reserved.Count; ++i)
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
                Val = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Val");
            }
            try
            {
                // The byte is cast straight to the enum without a range check, so a code with no
                // named member is kept as it is.
                Op = (TelbezoOnuClassifOperator)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Op");
            }
        }
        #endregion

        #region ICloneable Members

        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
    #endregion

    #region Class TelbezoOnuClassifClauseIpPrecDescriptor

    /// <summary>
    /// Registers the clause for the descriptor framework under its name, display text, description
    /// and category, with the last argument passed as null.
    /// </summary>
    internal class TelbezoOnuClassifClauseIpPrecDescriptor : StructureDescriptor<TelbezoOnuClassifClauseIpPrec>
    {
        public TelbezoOnuClassifClauseIpPrecDescriptor()
            : base("TelbezoOnuClassifClauseIpPrec", "Telbezo ONU Classif Clause Ip Prec", "TELBEZO ONU Classification 6 bytes", Categories.Telbezo, null)
        { }

        /// <summary>
        /// Field descriptors are returned in the same order the fields are packed.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new TelbezoOnuClassifClauseIpPrec_ReservedFieldDescriptor(),
                new TelbezoOnuClassifClauseIpPrec_ValFieldDescriptor(),
                new TelbezoOnuClassifClauseIpPrec_OpFieldDescriptor()
            };
        }
    }

    #region Class TelbezoOnuClassifClauseIpPrec_ReservedFieldDescriptor

    internal class TelbezoOnuClassifClauseIpPrec_ReservedFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuClassifClauseIpPrec>
    {
        public TelbezoOnuClassifClauseIpPrec_ReservedFieldDescriptor()
            : base("Reserved", "Reserved", "Reserved bytes (set to 0)")
        { }

        public override FieldOptions Options
        {
            get
            {
                // Marks the reserved bytes as AlwaysIgnored in the field options.
                return (FieldOptions)FieldOptions.AlwaysIgnored;
            }
        }

        public override IListFieldInfo GetListInfo()
        {
            // The 5/5 bounds here match the list created in the clause's constructor. A mismatch
            // would make SetValue's list fail the Reserved setter's bounds check.
            return new ListFieldInfo<byte>(5, 5, null, null);
        }

        public override BoundedList<byte> GetValue(TelbezoOnuClassifClauseIpPrec parent)
        {
            return parent.Reserved;
        }

        public override void SetValue(TelbezoOnuClassifClauseIpPrec parent, BoundedList<byte> value)
        {
            // Goes through the Reserved property, so null or wrongly bounded lists throw here as
            // well.
            parent.Reserved = value;            
        }
    }
    #endregion
    #region Class TelbezoOnuClassifClauseIpPrec_ValFieldDescriptor

    internal class TelbezoOnuClassifClauseIpPrec_ValFieldDescriptor : FieldDescriptor<byte, TelbezoOnuClassifClauseIpPrec>
    {
        public TelbezoOnuClassifClauseIpPrec_ValFieldDescriptor()
            : base("Val", "Val", "The value to match")
        { }

        public override byte GetValue(TelbezoOnuClassifClauseIpPrec parent)
        {
            return parent.Val;
        }

        public override void SetValue(TelbezoOnuClassifClauseIpPrec parent, byte value)
        {
            // The property setter raises PropertyChanged only if the value differs.
            parent.Val = value;            
        }
    }
    #endregion
    #region Class TelbezoOnuClassifClauseIpPrec_OpFieldDescriptor

    internal class TelbezoOnuClassifClauseIpPrec_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseIpPrec>
    {
        public TelbezoOnuClassifClauseIpPrec_OpFieldDescriptor()
            : base("Op", "Op", "The operation to perform if matched")
        { }

        public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseIpPrec parent)
        {
            return parent.Op;
        }

        public override void SetValue(TelbezoOnuClassifClauseIpPrec parent, TelbezoOnuClassifOperator value)
        {
            // Assigned through the Op property, so the usual change notification applies.
            parent.Op = value;            
        }
    }
    #endregion

    #endregion
}
