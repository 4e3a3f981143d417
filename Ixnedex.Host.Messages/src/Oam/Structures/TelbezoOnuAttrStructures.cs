/*
 * Models a source-IP classification clause for an ONU classifier: two reserved bytes, an IP
 * address value and a one-byte operator. It also provides framework descriptors for those fields
 * and for an MxU SNMP parameter width enum. Pack writes the base fields, the reserved bytes, the
 * address and the operator, and UnpackClassifiedFields reads them back in the same order into the
 * existing objects. Field is fixed to SourceIp from construction. A failure at any unpacking step
 * is reported under the name of the field being read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoOnuClassifClauseSourceIp : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseSourceIp>
    {
        public TelbezoOnuClassifClauseSourceIp()
            : base()
        {
            // The reserved list is created with bounds 2 and 2, and the Reserved setter makes any
            // replacement list keep those bounds.
            this.reserved = new BoundedList<byte>(2, 2);
            this.val = new Utilities.IpAddress();
            // A new clause holds a default-constructed address and the NeverMatch operator until
            // they are set.
            this.op = TelbezoOnuClassifOperator.NeverMatch;
            this.Field = TelbezoOnuClassifField.SourceIp;
        }

        /// <summary>
        /// Val and Op are assigned through their setters, so the setters' checks and change events
        /// apply.
        /// </summary>
        public TelbezoOnuClassifClauseSourceIp(Utilities.IpAddress val, TelbezoOnuClassifOperator op)
            : this()
        {
            this.Val=val;
            this.Op=op;
        }

        private BoundedList<byte> reserved;
        public BoundedList<byte> Reserved
        {
            get { return this.reserved; }
            set 
            {
                // Assigning the same instance does nothing; a new list with different bounds
                // throws ArgumentException.
                if (object.ReferenceEquals(value, this.Reserved))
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
                this.OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }

        private Utilities.IpAddress val;
        public Utilities.IpAddress Val
        {
            get { return this.val; }
            set 
            {
                // An equal address is ignored without raising an event. The cast gives the null
                // literal the IpAddress type for the comparison.
                if (value == this.Val)
                {
                    return;
                }

                if (value == (IpAddress)null)
                {
                    throw new ArgumentNullException();
                }

                this.val = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }
        }

        private TelbezoOnuClassifOperator op;
        public TelbezoOnuClassifOperator Op
        {
            get { return this.op; }
            set 
            {
                if (value == this.Op)
                {
                    return;
                }

                this.op = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Op"));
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
                // SourceIp is stored in the base; any other field throws.
                if (value != TelbezoOnuClassifField.SourceIp)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from SourceIp");
                }
                base.Field = value;
            }
        }
        public bool Equals(TelbezoOnuClassifClauseSourceIp other)
        {
            if ((object)other == null)
            {
                return false;
            }
            // Equality needs matching base fields, the same reserved bytes in order, an equal
            // address and the same operator.
            return base.Equals(other) && this.Reserved.EntriesEqual(other.Reserved) && this.Val.Equals(other.Val) && this.Op.Equals(other.Op);
        }
        public override bool Equals(TelbezoOnuClassifClauseBase other)
        {
            // Accepts this class or a subclass; any other clause type compares unequal.
            return (object)other != null && typeof(TelbezoOnuClassifClauseSourceIp).IsAssignableFrom(other.GetType()) && this.Equals((TelbezoOnuClassifClauseSourceIp)other);
        }
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Reserved is written byte by byte for its current count; then the address packs
            // itself and the operator is written as one byte.
            for (int i = 0; i < Reserved.Count; i++)
            {
                writer.Write(Reserved[i]);
            }
            this.Val.Pack(writer);
            writer.Write((Byte)Op);
        }
        public TelbezoOnuClassifClauseSourceIp CloneSpecific()
        {
            // The reserved list and address are taken through their own Clone methods; Field comes
            // from the constructor.
            TelbezoOnuClassifClauseSourceIp ret = new TelbezoOnuClassifClauseSourceIp();
            ret.Reserved = this.Reserved.Clone();
            ret.Val = this.Val.Clone();
            ret.Op = this.Op;
            return ret;
        }
        protected override int GetSpecificByteLength()
        {
            // A fixed total of 2 reserved bytes, 4 address bytes and 1 operator byte, so each
            // source-IP clause adds 7 to the base length whatever the current Reserved count or
            // address object holds.
            Int32 sum = 0;
            sum += 2;
            sum += 4;
            sum++;
            return sum;
        }
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Bytes are read into the existing slots, so the number consumed equals the
                // current Reserved.Count and the list is not resized.
                for (int i = 0; i < Reserved.Count; i++)
                {
                    Reserved[i] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                // Any failure is reported as Reserved, with no inner failure path.
                throw new MessageUnpackException("Reserved");
            }

            try
            {
                // The address unpacks itself in place from the same reader.
                Val.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Val");
            }

            try
            {
                // Any byte is cast to the operator enum, so a value with no named member is kept
                // as it is.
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

    /// <summary>
    /// Lists the three fields in pack order for the framework.
    /// </summary>
    internal class TelbezoOnuClassifClauseSourceIpDescriptor : StructureDescriptor<TelbezoOnuClassifClauseSourceIp>
    {
        public TelbezoOnuClassifClauseSourceIpDescriptor()
            : base("TelbezoOnuClassifClauseSourceIp", "Telbezo ONU Classif Clause Source Ip",
            "TELBEZO ONU Classification 6 bytes", Categories.Telbezo, null)
        {
        }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] fieldDescriptors = new IFieldDescriptor[3];

            fieldDescriptors[0] = new TelbezoOnuClassifClauseSourceIp_ReservedFieldDescriptor();
            fieldDescriptors[1] = new TelbezoOnuClassifClauseSourceIp_ValFieldDescriptor();
            fieldDescriptors[2] = new TelbezoOnuClassifClauseSourceIp_OpFieldDescriptor();

            return fieldDescriptors;
        }
    }
    internal class TelbezoOnuClassifClauseSourceIp_ReservedFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuClassifClauseSourceIp>
    {
        public TelbezoOnuClassifClauseSourceIp_ReservedFieldDescriptor() :
            base("Reserved", "Reserved",
            "Reserved bytes (set to 0)") { }
        public override FieldOptions Options { get { return FieldOptions.IgnoreList; } }
        public override IListFieldInfo GetListInfo()
        {
            // Passes the same 2 and 2 that were used to create the clause's reserved list.
            return new ListFieldInfo<byte>(2, 2, null, null);
        }
        public override BoundedList<byte> GetValue(TelbezoOnuClassifClauseSourceIp parent)
        {
            return parent.Reserved;
        }
        public override void SetValue(TelbezoOnuClassifClauseSourceIp parent, BoundedList<byte> value)
        {
            parent.Reserved = value;
        }
    }
    internal class TelbezoOnuClassifClauseSourceIp_ValFieldDescriptor : FieldDescriptor<Utilities.IpAddress, TelbezoOnuClassifClauseSourceIp>
    {
        public TelbezoOnuClassifClauseSourceIp_ValFieldDescriptor() :
            base("Val", "Val",
            "The value to match") { }
        public override IpAddress GetValue(TelbezoOnuClassifClauseSourceIp parent)
        {
            return parent.Val;
        }
        public override void SetValue(TelbezoOnuClassifClauseSourceIp parent, IpAddress value)
        {
            parent.Val = value;
        }
    }
    internal class TelbezoOnuClassifClauseSourceIp_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseSourceIp>
    {
        public TelbezoOnuClassifClauseSourceIp_OpFieldDescriptor() :
            base("Op", "Op",
            "The operation to perform if matched") { }
        public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseSourceIp parent)
        {
            return parent.Op;
        }
        public override void SetValue(TelbezoOnuClassifClauseSourceIp parent, TelbezoOnuClassifOperator value)
        {
            parent.Op = value;
        }
    }

    /// <summary>
    /// Maps the two width names to their byte codes for the framework.
    /// </summary>
    internal class TelbezoMxuSnmpParamsWidthDescriptor : EnumDescriptor<TelbezoMxuSnmpParamsWidth, byte>
    {
        public TelbezoMxuSnmpParamsWidthDescriptor() : base("TelbezoMxuSnmpParamsWidth", "TELBEZO MxU SNMP Params Width", "", Categories.Misc, false) { }
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            EnumEntryDescriptor<byte>[] entries = new EnumEntryDescriptor<byte>[2];

            entries[0] = new EnumEntryDescriptor<byte>("IPv4", "IPv4", "", 0x69);
            entries[1] = new EnumEntryDescriptor<byte>("IPv6", "IPv6", "", 0x75);

            return entries;
        }
    }
}
