/*
 * Registers metadata for the IpVer classification clause in the Telbezo category: the reserved
 * bytes, the match value and the operator, in packing order. The reserved field is shown for hex
 * editing with a fixed length of 15.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class TelbezoOnuClassifClauseIpVerDescriptor : StructureDescriptor<TelbezoOnuClassifClauseIpVer>
    {
        public TelbezoOnuClassifClauseIpVerDescriptor()
            : base("TelbezoOnuClassifClauseIpVer", "Telbezo ONU Classif Clause Ip Ver", "TELBEZO ONU Classification 16 bytes", Categories.Telbezo, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                {
                    new  TelbezoOnuClassifClauseIpVer_ReservedFieldDescriptor(),
                    new  TelbezoOnuClassifClauseIpVer_ValFieldDescriptor(),
                    new  TelbezoOnuClassifClauseIpVer_OpFieldDescriptor()
				};
        }

    }
     /// <summary>
     /// Exposes the reserved list; SetValue goes through the Reserved setter, so a list with
     /// different bounds is refused with ArgumentException.
     /// </summary>
     internal class  TelbezoOnuClassifClauseIpVer_ReservedFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuClassifClauseIpVer>
    {
        public TelbezoOnuClassifClauseIpVer_ReservedFieldDescriptor()
            : base("Reserved", "Reserved", "Reserved bytes (set to 0)")
        {
        }

        /// <summary>
        /// Asks the editor to show the reserved bytes in hex.
        /// </summary>
        public override FieldOptions Options
        {
            get
            {
                return FieldOptions.HexEdit;
            }
        }

        /// <summary>
        /// Reports a minimum and a maximum of 15 entries, matching the bounds the clause gives its
        /// reserved list.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte> (15,15);
        }

        public override BoundedList<byte> GetValue(TelbezoOnuClassifClauseIpVer parent)
        {
            return parent.Reserved;
        }

        public override void SetValue(TelbezoOnuClassifClauseIpVer parent, BoundedList<byte>  value)
        {
            parent.Reserved = value;
        }

    }
     /// <summary>
     /// Exposes the single byte the clause matches against.
     /// </summary>
     internal class  TelbezoOnuClassifClauseIpVer_ValFieldDescriptor : FieldDescriptor<byte, TelbezoOnuClassifClauseIpVer>
    {
        public TelbezoOnuClassifClauseIpVer_ValFieldDescriptor()
            : base("Val", "Val", "The value to match")
        {
        }

        public override byte GetValue(TelbezoOnuClassifClauseIpVer parent)
        {
            return parent.Val;
        }

        public override void SetValue(TelbezoOnuClassifClauseIpVer parent, byte value)
        {
            parent.Val = value;
        }

    }
     /// <summary>
     /// Exposes the operator; the enum is packed as one byte, and any byte read back is cast to it
     /// unchecked.
     /// </summary>
     internal class  TelbezoOnuClassifClauseIpVer_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseIpVer>
    {
        public TelbezoOnuClassifClauseIpVer_OpFieldDescriptor()
            : base("Op", "Op", "The operation to perform if matched")
        {
        }

        public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseIpVer parent)
        {
            return parent.Op;
        }

        public override void SetValue(TelbezoOnuClassifClauseIpVer parent, TelbezoOnuClassifOperator value)
        {
            parent.Op = value;
        }

    }
}
