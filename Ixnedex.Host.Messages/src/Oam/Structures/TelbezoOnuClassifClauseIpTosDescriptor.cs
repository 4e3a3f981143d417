/*
 * Describes the IP TOS classification clause to the framework through three field descriptors, for
 * Reserved, Val and Op. Each getter and setter goes through the clause's properties, so the
 * Reserved bounds check and change events also apply to edits made by name. The Reserved
 * descriptor additionally reports hex display and a fixed list size of five.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures {
    internal class TelbezoOnuClassifClauseIpTosDescriptor
            : StructureDescriptor<TelbezoOnuClassifClauseIpTos> {
        public TelbezoOnuClassifClauseIpTosDescriptor ()
            : base ("TelbezoOnuClassifClauseIpTos", "Telbezo ONU Classif Clause Ip Tos",
                "TELBEZO ONU Classification 6 bytes", Categories.Telbezo, null) {
            
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Same order in which Pack writes the clause's own fields.
            IFieldDescriptor[] result = new IFieldDescriptor [3];
            result [0] = (IFieldDescriptor)new TelbezoOnuClassifClauseIpTos_ReservedFieldDescriptor ();
            result [1] = (IFieldDescriptor)new TelbezoOnuClassifClauseIpTos_ValFieldDescriptor ();
            result [2] = (IFieldDescriptor)new TelbezoOnuClassifClauseIpTos_OpFieldDescriptor ();
            return result;
        }
    }
    internal class TelbezoOnuClassifClauseIpTos_ReservedFieldDescriptor
    : FieldDescriptor<BoundedList<byte>, TelbezoOnuClassifClauseIpTos> {
        public TelbezoOnuClassifClauseIpTos_ReservedFieldDescriptor ()
        : base ("Reserved", "Reserved", "Reserved bytes (set to 0)") {
        }

        /// <summary>
        /// Asks tools to show the reserved bytes in hex.
        /// </summary>
        public override FieldOptions Options {
            get { return FieldOptions.Hex; }
        }

        public override IListFieldInfo GetListInfo() {
            // Both bounds are 5, matching the BoundedList the clause creates and the check in its
            // Reserved setter.
            return new ListFieldInfo<byte> (5, 5);
        }
        public override BoundedList<byte> GetValue(TelbezoOnuClassifClauseIpTos parent) {
            return parent.Reserved;
        }
        
        /// <summary>
        /// A list with bounds other than 5 and 5 makes the clause's setter throw ArgumentException.
        /// </summary>
        public override void SetValue(TelbezoOnuClassifClauseIpTos parent, BoundedList<byte> value) {
            parent.Reserved = value;
        }
    }
    internal class TelbezoOnuClassifClauseIpTos_ValFieldDescriptor
    : FieldDescriptor<byte, TelbezoOnuClassifClauseIpTos> {
        public TelbezoOnuClassifClauseIpTos_ValFieldDescriptor ()
        : base ("Val", "Val", "The value to match") {
        }

        public override byte GetValue(TelbezoOnuClassifClauseIpTos parent) {
            return parent.Val;
        }
        
        public override void SetValue(TelbezoOnuClassifClauseIpTos parent, byte value) {
            parent.Val = value;
        }
    }
    internal class TelbezoOnuClassifClauseIpTos_OpFieldDescriptor
    : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseIpTos> {
        public TelbezoOnuClassifClauseIpTos_OpFieldDescriptor ()
        : base ("Op", "Op", "The operation to perform if matched") {
        }

        public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseIpTos parent) {
            return parent.Op;
        }
        
        /// <summary>
        /// Stores whatever operator value it is given; the property setter does no range check.
        /// </summary>
        public override void SetValue(TelbezoOnuClassifClauseIpTos parent, TelbezoOnuClassifOperator value) {
            parent.Op = value;
        }
    }
}
