/*
 * Describes the IP-type classification clause to the message framework as three fields: a hidden
 * block of reserved bytes, the value to match and the operator. Each field descriptor reads and
 * writes the matching property on the clause. No length-field info is given to the base
 * descriptor.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoOnuClassifClauseIpTypeDescriptor : StructureDescriptor<TelbezoOnuClassifClauseIpType>
    {
        public TelbezoOnuClassifClauseIpTypeDescriptor()
            : base("TelbezoOnuClassifClauseIpType", "Telbezo ONU Classif Clause Ip Type", "TELBEZO ONU Classification 6 bytes",
                   Categories.Telbezo, null)
        {
        }

        /// <summary>
        /// The array order defines the field order presented for the clause.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            var retVal = new IFieldDescriptor[3];
            retVal[0] = new TelbezoOnuClassifClauseIpType_ReservedFieldDescriptor();
            retVal[1] = new TelbezoOnuClassifClauseIpType_ValFieldDescriptor();
            retVal[2] = new TelbezoOnuClassifClauseIpType_OpFieldDescriptor();

            return retVal;
        }
    }

    internal class TelbezoOnuClassifClauseIpType_ReservedFieldDescriptor :
        FieldDescriptor<BoundedList<byte>, TelbezoOnuClassifClauseIpType>
    {
        public TelbezoOnuClassifClauseIpType_ReservedFieldDescriptor()
            : base("Reserved", "Reserved", "Reserved bytes (set to 0)")
        {
        }

        public override FieldOptions Options
        {
            // Hidden keeps the reserved bytes out of normal field listings while they are still
            // read and written.
            get { return FieldOptions.Hidden; }
        }

        public override IListFieldInfo GetListInfo()
        {
            // A minimum and maximum of 5 fix the reserved list at exactly five bytes; no default
            // entry or extra data is supplied.
            return new ListFieldInfo<byte>((int?) 5, (int?) 5, null, (object) null);
        }

        public override BoundedList<byte> GetValue(TelbezoOnuClassifClauseIpType parent)
        {
            return parent.Reserved;
        }

        public override void SetValue(TelbezoOnuClassifClauseIpType parent, BoundedList<byte> value)
        {
            // The list is assigned straight to the clause property; the descriptor adds no check
            // of its own.
            parent.Reserved = value;
        }
    }

    internal class TelbezoOnuClassifClauseIpType_ValFieldDescriptor : FieldDescriptor<byte, TelbezoOnuClassifClauseIpType>
    {
        public TelbezoOnuClassifClauseIpType_ValFieldDescriptor()
            : base("Val", "Val", "The value to match")
        {
        }

        public override byte GetValue(TelbezoOnuClassifClauseIpType parent)
        {
            return parent.Val;
        }

        public override void SetValue(TelbezoOnuClassifClauseIpType parent, byte value)
        {
            // Any byte value is passed through unchanged to the clause.
            parent.Val = value;
        }
    }

    internal class TelbezoOnuClassifClauseIpType_OpFieldDescriptor :
        FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseIpType>
    {
        public TelbezoOnuClassifClauseIpType_OpFieldDescriptor()
            : base("Op", "Op", "The operation to perform if matched")
        {
        }

        public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseIpType parent)
        {
            return parent.Op;
        }

        public override void SetValue(TelbezoOnuClassifClauseIpType parent, TelbezoOnuClassifOperator value)
        {
            // The operator value is stored unchanged on the clause.
            parent.Op = value;
        }
    }
}
