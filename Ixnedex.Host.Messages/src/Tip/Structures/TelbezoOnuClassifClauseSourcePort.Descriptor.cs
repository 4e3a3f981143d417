/*
 * Describes the source-port classifier clause to the message framework. One structure descriptor
 * lists three field descriptors, and each of those reads or writes one property of a
 * TelbezoOnuClassifClauseSourcePort. The list order (Reserved, Val, Op) matches the order in which
 * the clause's Pack writes them after the base clause bytes: four reserved bytes, then a two-byte
 * Val, then Op as a single byte. The descriptors keep no state of their own. Every get or set goes
 * straight to the clause's property, so that property's checks and change notifications still
 * apply.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region TelbezoOnuClassifClauseSourcePort Class
    /// <summary>
    /// TELBEZO ONU Classification 6 bytes
    /// </summary>
    internal class TelbezoOnuClassifClauseSourcePortDescriptor : StructureDescriptor<TelbezoOnuClassifClauseSourcePort>
    {
        public TelbezoOnuClassifClauseSourcePortDescriptor()
            : base("TelbezoOnuClassifClauseSourcePort", "Telbezo ONU Classif Clause Source Port", 
                "TELBEZO ONU Classification 6 bytes",
                Categories.Telbezo, null)
        {
        }

        /// <summary>
        /// Returns the field descriptors for this message converter.
        /// </summary>
        /// <returns>Enurmable of the field descriptors for this message converter.</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Each call builds new descriptor instances. Keep this order in step with Pack and
            // UnpackClassifiedFields in the clause class.
            return new IFieldDescriptor[]
                       {
                           new TelbezoOnuClassifClauseSourcePort_ReservedFieldDescriptor(),
                           new TelbezoOnuClassifClauseSourcePort_ValFieldDescriptor(),
                           new TelbezoOnuClassifClauseSourcePort_OpFieldDescriptor()
                       };
        }
    }

    /// <summary>
    /// Reserved bytes (set to 0)
    /// </summary>
    internal class TelbezoOnuClassifClauseSourcePort_ReservedFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuClassifClauseSourcePort> 
    {
        public TelbezoOnuClassifClauseSourcePort_ReservedFieldDescriptor()
            : base("Reserved", "Reserved", "Reserved bytes (set to 0)")
        { }

        /// <summary>
        /// Reserved is exposed as read-only. The clause creates it as four bytes, which Pack writes
        /// out unchanged.
        /// </summary>
        public override FieldOptions Options { get { return FieldOptions.ReadOnly; } }
        public override IListFieldInfo GetListInfo()
        {
            // Minimum and maximum are both four, matching the BoundedList<byte>(4, 4) that the
            // clause constructor creates. A list with other bounds passed through SetValue makes
            // the Reserved setter throw ArgumentException.
            return new ListFieldInfo<byte>(4, 4, null, null);
        }

        public override BoundedList<byte> GetValue(TelbezoOnuClassifClauseSourcePort parent) { return parent.Reserved; }
        /// <summary>
        /// A null list throws ArgumentNullException. A list that compares == to the current one
        /// returns early without raising PropertyChanged.
        /// </summary>
        public override void SetValue(TelbezoOnuClassifClauseSourcePort parent, BoundedList<byte> value) { parent.Reserved = value; }
    }

    /// <summary>
    /// The value to match
    /// </summary>
    internal class TelbezoOnuClassifClauseSourcePort_ValFieldDescriptor : FieldDescriptor<UInt16, TelbezoOnuClassifClauseSourcePort>
    {
        public TelbezoOnuClassifClauseSourcePort_ValFieldDescriptor()
            : base("Val", "Val", "The value to match")
        { }

        public override UInt16 GetValue(TelbezoOnuClassifClauseSourcePort parent)
        {
            // Val is unsigned 16-bit, so it ranges from 0 to 65535. Pack writes it as two bytes
            // through BinaryWriter, low byte first.
            return parent.Val;
        }

        public override void SetValue(TelbezoOnuClassifClauseSourcePort parent, UInt16 value)
        {
            parent.Val = value;
        }
    }

    /// <summary>
    /// The operation to perform if matched
    /// </summary>
    internal class TelbezoOnuClassifClauseSourcePort_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseSourcePort>
    {
        public TelbezoOnuClassifClauseSourcePort_OpFieldDescriptor()
            : base("Op", "Op", "The operation to perform if matched")
        { }

        public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseSourcePort parent)
        {
            return parent.Op;
        }

        /// <summary>
        /// Op is packed as one byte and unpacked by casting the byte read back to the enum. Any
        /// byte value therefore comes back as an Op, whether or not it names an operator.
        /// </summary>
        public override void SetValue(TelbezoOnuClassifClauseSourcePort parent, TelbezoOnuClassifOperator value)
        {
            parent.Op = value;
        }
    }
    #endregion
}
