/*
 * Registers metadata for the SLA record: a structure descriptor gives its name, display name,
 * description and Telbezo category, and lists one field descriptor per property. Each field
 * descriptor is typed to match the property and reads or writes it through the property. Edits
 * made through a descriptor therefore go through the setters' equality check and change
 * notification.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class Telbezo21OnuServiceSlaTableDescriptor : StructureDescriptor<Telbezo21OnuServiceSlaTable>
    {
        public Telbezo21OnuServiceSlaTableDescriptor()
            : base("Telbezo21OnuServiceSlaTable", "TELBEZO 2.1 ONU Service SLA Table", "TELBEZO 2.1 ONU Service SLA Table", Categories.Telbezo, null)
        {
        }

        /// <summary>
        /// Builds new descriptor instances on every call, in the same order as Pack and Unpack
        /// handle the fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                {
                    new  Telbezo21OnuServiceSlaTable_QueueNumberFieldDescriptor(),
                    new  Telbezo21OnuServiceSlaTable_FixedPacketSizeFieldDescriptor(),
                    new  Telbezo21OnuServiceSlaTable_FixedBandwidthFieldDescriptor(),
                    new  Telbezo21OnuServiceSlaTable_GuaranteedBandwidthFieldDescriptor(),
                    new  Telbezo21OnuServiceSlaTable_BestEffortBandwidthFieldDescriptor(),
                    new  Telbezo21OnuServiceSlaTable_WrrWeightFieldDescriptor()
				};
        }

    }
     /// <summary>
     /// Typed as byte to match the one-byte QueueNumber; the name string equals the property name
     /// that the setter reports in PropertyChanged.
     /// </summary>
     internal class  Telbezo21OnuServiceSlaTable_QueueNumberFieldDescriptor : FieldDescriptor<byte, Telbezo21OnuServiceSlaTable>
    {
        public Telbezo21OnuServiceSlaTable_QueueNumberFieldDescriptor()
            : base("QueueNumber", "Queue Number", "Queue number of service")
        {
        }

        /// <summary>
        /// Reads through the property getter, which returns the backing field unchanged.
        /// </summary>
        public override byte GetValue(Telbezo21OnuServiceSlaTable parent)
        {
            return parent.QueueNumber;
        }

        /// <summary>
        /// Goes through the setter, so an equal value is a no-op and a different one raises
        /// PropertyChanged.
        /// </summary>
        public override void SetValue(Telbezo21OnuServiceSlaTable parent, byte value)
        {
            parent.QueueNumber = value;
        }

    }
     /// <summary>
     /// Typed as UInt16 to match the two-byte FixedPacketSize field written by Pack.
     /// </summary>
     internal class  Telbezo21OnuServiceSlaTable_FixedPacketSizeFieldDescriptor : FieldDescriptor<UInt16, Telbezo21OnuServiceSlaTable>
    {
        public Telbezo21OnuServiceSlaTable_FixedPacketSizeFieldDescriptor()
            : base("FixedPacketSize", "Fixed Packet Size", "Fixed Packet size of service")
        {
        }

        public override UInt16 GetValue(Telbezo21OnuServiceSlaTable parent)
        {
            return parent.FixedPacketSize;
        }

        /// <summary>
        /// Writes through the property, so the usual equality check and notification apply.
        /// </summary>
        public override void SetValue(Telbezo21OnuServiceSlaTable parent, UInt16 value)
        {
            parent.FixedPacketSize = value;
        }

    }
     /// <summary>
     /// Same getter and setter pattern as the other field descriptors, bound to FixedBandwidth as a
     /// UInt16.
     /// </summary>
     internal class  Telbezo21OnuServiceSlaTable_FixedBandwidthFieldDescriptor : FieldDescriptor<UInt16, Telbezo21OnuServiceSlaTable>
    {
        public Telbezo21OnuServiceSlaTable_FixedBandwidthFieldDescriptor()
            : base("FixedBandwidth", "Fixed Bandwidth", "Fixed bandwidth of service")
        {
        }

        public override UInt16 GetValue(Telbezo21OnuServiceSlaTable parent)
        {
            return parent.FixedBandwidth;
        }

        public override void SetValue(Telbezo21OnuServiceSlaTable parent, UInt16 value)
        {
            parent.FixedBandwidth = value;
        }

    }
     /// <summary>
     /// Exposes GuaranteedBandwidth as a UInt16 through the property getter and setter.
     /// </summary>
     internal class  Telbezo21OnuServiceSlaTable_GuaranteedBandwidthFieldDescriptor : FieldDescriptor<UInt16, Telbezo21OnuServiceSlaTable>
    {
        public Telbezo21OnuServiceSlaTable_GuaranteedBandwidthFieldDescriptor()
            : base("GuaranteedBandwidth", "Guaranteed Bandwidth", "Guaranteed bandwidth of service")
        {
        }

        public override UInt16 GetValue(Telbezo21OnuServiceSlaTable parent)
        {
            return parent.GuaranteedBandwidth;
        }

        public override void SetValue(Telbezo21OnuServiceSlaTable parent, UInt16 value)
        {
            parent.GuaranteedBandwidth = value;
        }

    }
     /// <summary>
     /// Exposes BestEffortBandwidth as a UInt16 through the property getter and setter.
     /// </summary>
     internal class  Telbezo21OnuServiceSlaTable_BestEffortBandwidthFieldDescriptor : FieldDescriptor<UInt16, Telbezo21OnuServiceSlaTable>
    {
        public Telbezo21OnuServiceSlaTable_BestEffortBandwidthFieldDescriptor()
            : base("BestEffortBandwidth", "Best Effort Bandwidth", "Best effort bandwidth of service")
        {
        }

        public override UInt16 GetValue(Telbezo21OnuServiceSlaTable parent)
        {
            return parent.BestEffortBandwidth;
        }

        public override void SetValue(Telbezo21OnuServiceSlaTable parent, UInt16 value)
        {
            parent.BestEffortBandwidth = value;
        }

    }
     /// <summary>
     /// Typed as byte to match the one-byte WrrWeight, the last value in the packed record.
     /// </summary>
     internal class  Telbezo21OnuServiceSlaTable_WrrWeightFieldDescriptor : FieldDescriptor<byte, Telbezo21OnuServiceSlaTable>
    {
        public Telbezo21OnuServiceSlaTable_WrrWeightFieldDescriptor()
            : base("WrrWeight", "WRR Weight", "WRR weight of service")
        {
        }

        public override byte GetValue(Telbezo21OnuServiceSlaTable parent)
        {
            return parent.WrrWeight;
        }

        public override void SetValue(Telbezo21OnuServiceSlaTable parent, byte value)
        {
            parent.WrrWeight = value;
        }

    }
}
