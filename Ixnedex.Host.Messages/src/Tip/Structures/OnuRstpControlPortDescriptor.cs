/*
 * Lists OnuRstpControlPort's three fields to the message framework under the Rstp category. Each
 * field descriptor is a small class that reads or writes one property on the structure. The
 * framework gets them in the same order the structure packs its bytes.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OnuRstpControlPortDescriptor : StructureDescriptor<OnuRstpControlPort>
    {
        public OnuRstpControlPortDescriptor()
            : base("OnuRstpControlPort", "ONU Rstp Control Port", "Single RSTP port information", Categories.Rstp, null) { }

        /// <summary>
        /// Order matters: Reserved, PortPri, PortCost matches the layout Pack writes and Unpack
        /// reads.
        /// </summary>
        public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] result = new IFieldDescriptor[3];
            result[0] = new OnuRstpControlPort_ReservedFieldDescriptor();
            result[1] = new OnuRstpControlPort_PortPriFieldDescriptor();
            result[2] = new OnuRstpControlPort_PortCostFieldDescriptor();

            return result;
        }
    }

    internal class OnuRstpControlPort_ReservedFieldDescriptor : FieldDescriptor<Byte, OnuRstpControlPort>
    {
        /// <summary>
        /// Reserved is exposed as a normal settable field, and its description tells users not to
        /// use it.
        /// </summary>
        public OnuRstpControlPort_ReservedFieldDescriptor()
            : base("Reserved", "Reserved", "Reserved -- do not use") { }

        public override Byte GetValue(OnuRstpControlPort parent) { return parent.Reserved; }

        public override void SetValue(OnuRstpControlPort parent, Byte value) { parent.Reserved = value; }
    }

    internal class OnuRstpControlPort_PortPriFieldDescriptor : FieldDescriptor<Byte, OnuRstpControlPort>
    {
        public OnuRstpControlPort_PortPriFieldDescriptor()
            : base("PortPri", "Port Pri", "Port priority") { }

        public override Byte GetValue(OnuRstpControlPort parent) { return parent.PortPri; }

        public override void SetValue(OnuRstpControlPort parent, Byte value) { parent.PortPri = value; }
    }

    /// <summary>
    /// The only 32-bit field in the structure. The descriptor's type argument must match the
    /// property's UInt32 type.
    /// </summary>
    internal class OnuRstpControlPort_PortCostFieldDescriptor : FieldDescriptor<UInt32, OnuRstpControlPort>
    {
        public OnuRstpControlPort_PortCostFieldDescriptor()
            : base("PortCost", "Port Cost", "Port cost") { }

        public override UInt32 GetValue(OnuRstpControlPort parent) { return parent.PortCost; }

        /// <summary>
        /// Writes through the property setter, so the structure raises PropertyChanged only when
        /// the cost actually changes.
        /// </summary>
        public override void SetValue(OnuRstpControlPort parent, UInt32 value) { parent.PortCost = value; }
    }
}
