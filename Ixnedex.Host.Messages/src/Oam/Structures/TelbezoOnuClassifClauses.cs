/*
 * Defines two classifier clause types, one matching a VLAN ID and one matching a source IPv6
 * address, each pairing a value with a TelbezoOnuClassifOperator under a Field discriminator fixed
 * in the constructor. Pack writes the base class's bytes first and then the clause's own fields.
 * UnpackClassifiedFields reads those own fields back in the same order and wraps each read failure
 * in a MessageUnpackException naming the field. GetSpecificByteLength counts only the own fields.
 * Each clause has a StructureDescriptor whose field descriptors read and write through the public
 * properties, so the setters' null and bound checks apply there too.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoOnuClassifClauseVlanId : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseVlanId>
    {
        private BoundedList<byte> reserved;
        private UInt16 val;
        private TelbezoOnuClassifOperator op;

        public TelbezoOnuClassifClauseVlanId()
        {
            // Holds exactly 4 entries, since minimum and maximum are both 4. GetSpecificByteLength
            // counts these 4 bytes.
            reserved = new BoundedList<byte>(4, 4);

            val = 0;

            // A new clause starts with Val 0 and the NeverMatch operator until a caller or Unpack
            // sets them.
            op = TelbezoOnuClassifOperator.NeverMatch;

            // Set through base.Field because the Field override below only validates and never
            // stores, so assigning Field here would never reach the base property.
            base.Field = TelbezoOnuClassifField.VlanId;
        }

        /// <summary>
        /// Runs the parameterless constructor first so Reserved and Field are in place, then
        /// assigns through the properties, which raise PropertyChanged for values that differ from
        /// the defaults.
        /// </summary>
        public TelbezoOnuClassifClauseVlanId(UInt16 val, TelbezoOnuClassifOperator op)
            : this()
        {
            Val = val;
            Op = op;
        }

        #region Properties        
 
        public BoundedList<byte> Reserved
        {
            get { return reserved; }
            set
            {
                // An unchanged assignment returns without raising PropertyChanged. A null value
                // fails this test and is rejected on the next line.
                if (value == Reserved) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                // Only the bounds are compared, not the contents, so a replacement must also allow
                // exactly 4 entries. This keeps the list within the bounds that the byte length
                // counts on.
                if ((value.MinimumEntries != reserved.MinimumEntries) || (value.MaximumEntries != reserved.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                reserved = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Reserved"));
            }
        }

        public UInt16 Val
        {
            get { return val; }
            set
            {
                if (value == Val) { return; }
                val = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Val"));
            }
        }

        public TelbezoOnuClassifOperator Op
        {
            get { return op; }
            set
            {
                if (value == Op) { return; }
                op = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Op"));
            }
        }

        public override TelbezoOnuClassifField Field
        {
            get { return base.Field; }
            set
            {
                // Assigning VlanId is accepted but stores nothing, since base.Field already holds
                // it from the constructor. Any other value throws, so a VLAN clause can't become
                // another kind.
                if (value != TelbezoOnuClassifField.VlanId)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from VlanId");
                }
            }
        }
        #endregion
        #region Methods
        public bool Equals(TelbezoOnuClassifClauseVlanId other)
        {
            if (other == null) { return false; }

            // The result is true only when the base comparison passes, Reserved matches entry by
            // entry, and Val and Op are equal. A null other returns false instead of throwing.
            return (base.Equals(other) &&

                Reserved.EntriesEqual(other.Reserved) &&
                Val.Equals(other.Val) &&
                Op.Equals(other.Op));
        }

        public override bool Equals(TelbezoOnuClassifClauseBase other)
        {
            // The runtime type check makes a clause of another subtype, such as SrcIpv6 compared
            // against VlanId, return false instead of failing the cast.
            return (other != null) && (typeof(TelbezoOnuClassifClauseVlanId).IsAssignableFrom(other.GetType())) && Equals((TelbezoOnuClassifClauseVlanId)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            // The base class's bytes go out ahead of the clause's own fields. Those follow in the
            // order UnpackClassifiedFields reads them: Reserved, Val, Op.
            base.Pack(writer);

            for (int reservedIndex = 0; reservedIndex < Reserved.Count; reservedIndex++)
            {
                writer.Write(Reserved[reservedIndex]);
            }

            // BinaryWriter writes a UInt16 as two little-endian bytes, so Val 100 becomes 0x64
            // 0x00. Op is then cast to a single byte.
            writer.Write(Val);
            writer.Write((Byte)Op);
        }

        public TelbezoOnuClassifClauseVlanId CloneSpecific()
        {
            // Starts from a fresh clause so the constructor sets the Field discriminator, then
            // copies each own field through the setters.
            TelbezoOnuClassifClauseVlanId clone = new TelbezoOnuClassifClauseVlanId();

            // The cloned list must keep the 4..4 bounds, or the Reserved setter throws
            // ArgumentException.
            clone.Reserved = Reserved.Clone();
            clone.Val = Val;
            clone.Op = Op;
            return clone;
        }

        /// <summary>
        /// Counts own fields only: 4 reserved bytes + 2 for the UInt16 Val + 1 for the Op byte = 7,
        /// matching what Pack writes after the base part.
        /// </summary>
        protected override Int32 GetSpecificByteLength()
        {
            Int32 byteLength = 0;
            byteLength += 4;
            byteLength += 2;
            byteLength += 1;
            return byteLength;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Fills the list already held through its indexer rather than assigning a new
                // list, so the Reserved setter's checks and notification are bypassed.
                for (int index = 0; index < Reserved.Count; index++)
                {
                    Reserved[index] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Reserved");
            }

            // Each read has its own try so the exception names the field that failed. For example,
            // with only 5 of the 7 bytes left, the 4 reserved bytes succeed, ReadUInt16 fails, and
            // the error is reported as Val.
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
                // The byte is cast without checking that it names a defined operator, so any value
                // from 0 to 255 is stored.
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
    class TelbezoOnuClassifClauseVlanIdDescriptor : StructureDescriptor<TelbezoOnuClassifClauseVlanId>
    {
        public TelbezoOnuClassifClauseVlanIdDescriptor()
            : base("TelbezoOnuClassifClauseVlanId", "Telbezo ONU Classif Clause VLAN Id", "TELBEZO ONU Classification 6 bytes", Categories.Telbezo) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Field descriptors are listed in the same order Pack writes the fields.
            return (new IFieldDescriptor[] {  new TelbezoOnuClassifClauseVlanId_ReservedFieldDescriptor(),  new TelbezoOnuClassifClauseVlanId_ValFieldDescriptor(),  new TelbezoOnuClassifClauseVlanId_OpFieldDescriptor()   });
        }



    }
    class TelbezoOnuClassifClauseVlanId_ReservedFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuClassifClauseVlanId>
    {
        public TelbezoOnuClassifClauseVlanId_ReservedFieldDescriptor()
            : base("Reserved", "Reserved", "Reserved bytes (set to 0)") { }

        public override FieldOptions Options
        {
            get { return FieldOptions.Required; }
        }


        public override IListFieldInfo GetListInfo()
        {
            // List bounds of 4 and 4 mirror the ones the Reserved property enforces.
            return new ListFieldInfo<byte>(4, 4,null,null);
        }

        public override BoundedList<byte> GetValue(TelbezoOnuClassifClauseVlanId parent)
        {
            return parent.Reserved;
        }

        public override void SetValue(TelbezoOnuClassifClauseVlanId parent, BoundedList<byte> value)
        {
            // Goes through the property, so a null list or one with other bounds throws here as
            // well.
            parent.Reserved = value;
        }
    }
    class TelbezoOnuClassifClauseVlanId_ValFieldDescriptor : FieldDescriptor<UInt16, TelbezoOnuClassifClauseVlanId>
    {
        public TelbezoOnuClassifClauseVlanId_ValFieldDescriptor()
            : base("Val", "Val", "The value to match") { }

        public override UInt16 GetValue(TelbezoOnuClassifClauseVlanId parent)
        {
            return parent.Val;
        }

        public override void SetValue(TelbezoOnuClassifClauseVlanId parent, UInt16 value)
        {
            parent.Val = value;
        }
    }
    class TelbezoOnuClassifClauseVlanId_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseVlanId>
    {
        public TelbezoOnuClassifClauseVlanId_OpFieldDescriptor()
            : base("Op", "Op", "The operation to perform if matched") { }

        public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseVlanId parent)
        {
            return parent.Op;
        }

        public override void SetValue(TelbezoOnuClassifClauseVlanId parent, TelbezoOnuClassifOperator value)
        {
            parent.Op = value;
        }
    }
    /// <summary>
    /// Follows the same clause pattern as the VLAN clause but holds an IPv6 address value and no
    /// reserved bytes, fixed to the SrcIpv6 field.
    /// </summary>
    public class TelbezoOnuClassifClauseSrcIpv6 : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseSrcIpv6>
    {
        private Ipv6Address val;
        private TelbezoOnuClassifOperator op;

        public TelbezoOnuClassifClauseSrcIpv6()
        {
            // Val starts as a new Ipv6Address so Pack, Equals and Clone can call its members
            // without a null check, and the setter keeps it non-null.
            val = new Ipv6Address();

            op = TelbezoOnuClassifOperator.NeverMatch;

            // Set through base.Field for the same reason as in the VLAN clause: the Field override
            // below never stores a value.
            base.Field = TelbezoOnuClassifField.SrcIpv6;
        }

        public TelbezoOnuClassifClauseSrcIpv6(Ipv6Address val, TelbezoOnuClassifOperator op)
            : this()
        {
            Val = val;
            Op = op;
        }

        #region Properties        
    
        public Ipv6Address Val
        {
            get { return val; }
            set
            {
                if (value == Val) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                val = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Val"));
            }
        }

        public TelbezoOnuClassifOperator Op
        {
            get { return op; }
            set
            {
                if (value == Op) { return; }
                op = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Op"));
            }
        }

        public override TelbezoOnuClassifField Field
        {
            get { return base.Field; }
            set
            {
                if (value != TelbezoOnuClassifField.SrcIpv6)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from SrcIpv6");
                }
            }
        }
        #endregion
        #region Methods
        public bool Equals(TelbezoOnuClassifClauseSrcIpv6 other)
        {
            if (other == null) { return false; }

            return (base.Equals(other) &&

                Val.Equals(other.Val) &&
                Op.Equals(other.Op));
        }

        public override bool Equals(TelbezoOnuClassifClauseBase other)
        {
            return (other != null) && (typeof(TelbezoOnuClassifClauseSrcIpv6).IsAssignableFrom(other.GetType())) && Equals((TelbezoOnuClassifClauseSrcIpv6)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // The address writes itself, then Op follows as one byte, in the order
            // UnpackClassifiedFields reads them.
            Val.Pack(writer);
            writer.Write((Byte)Op);
        }

        public TelbezoOnuClassifClauseSrcIpv6 CloneSpecific()
        {
            TelbezoOnuClassifClauseSrcIpv6 clone = new TelbezoOnuClassifClauseSrcIpv6();

            clone.Val = Val.Clone();
            clone.Op = Op;
            return clone;
        }

        protected override Int32 GetSpecificByteLength()
        {
            Int32 byteLength = 0;
            // Adds 16 bytes for the 128-bit IPv6 address and 1 for Op, giving 17. This count holds
            // only if Val.Pack writes exactly 16 bytes.
            byteLength += 16;
            byteLength += 1;
            return byteLength;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Reads into the address object already held, so Val keeps the same instance and
                // its setter and PropertyChanged are not triggered. Any failure inside is reported
                // as Val.
                Val.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Val");
            }

            try
            {
                // Uses the same unchecked byte-to-operator cast as the VLAN clause.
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
    class TelbezoOnuClassifClauseSrcIpv6Descriptor : StructureDescriptor<TelbezoOnuClassifClauseSrcIpv6>
    {
        public TelbezoOnuClassifClauseSrcIpv6Descriptor()
            : base("TelbezoOnuClassifClauseSrcIpv6", "Telbezo ONU Classif Clause Src Ipv6", "TELBEZO ONU Classification 16 bytes", Categories.Telbezo) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Only Val and Op are exposed, in Pack order, because this clause has no reserved
            // bytes.
            return (new IFieldDescriptor[] {  new TelbezoOnuClassifClauseSrcIpv6_ValFieldDescriptor(),  new TelbezoOnuClassifClauseSrcIpv6_OpFieldDescriptor()   });
        }



    }
    class TelbezoOnuClassifClauseSrcIpv6_ValFieldDescriptor : FieldDescriptor<Ipv6Address, TelbezoOnuClassifClauseSrcIpv6>
    {
        public TelbezoOnuClassifClauseSrcIpv6_ValFieldDescriptor()
            : base("Val", "Val", "The value to match") { }

        public override Ipv6Address GetValue(TelbezoOnuClassifClauseSrcIpv6 parent)
        {
            return parent.Val;
        }

        public override void SetValue(TelbezoOnuClassifClauseSrcIpv6 parent, Ipv6Address value)
        {
            parent.Val = value;
        }
    }
    class TelbezoOnuClassifClauseSrcIpv6_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseSrcIpv6>
    {
        public TelbezoOnuClassifClauseSrcIpv6_OpFieldDescriptor()
            : base("Op", "Op", "The operation to perform if matched") { }

        public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseSrcIpv6 parent)
        {
            return parent.Op;
        }

        public override void SetValue(TelbezoOnuClassifClauseSrcIpv6 parent, TelbezoOnuClassifOperator value)
        {
            parent.Op = value;
        }
    }
}
