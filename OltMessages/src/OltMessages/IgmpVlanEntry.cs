using System.IO;
using AutoPacker;
using Utilities;

namespace OltMessages
{
    /******    Olt calc of igmp admission per vlan on link    ******/
    public class IgmpAlarmSettings : IPackable
    {
        /// <summary>
        /// Rising edge of igmp admission bandwidth, in Kbit/S
        /// </summary>
        public uint SetBw;
        /// <summary>
        /// Falling edge of igmp admission bandwidth, in Kbit/S
        /// </summary>
        public uint ClrBw;

        public IgmpAlarmSettings() { }
        public IgmpAlarmSettings(BinaryReader b) { Unpack(b); }

        /// <summary>
        /// The bytes follow the public field order, SetBw then ClrBw. Reordering or adding public
        /// fields changes the wire layout.
        /// </summary>
        public void Pack(BinaryWriter b) { SendingUtil.Default.WritePublicFields(this, b); }
        public void Unpack(BinaryReader b) { SendingUtil.Default.ReadPublicFields(this, b); }
        public override string ToString() { return ClassPrinter.WriteObject(this, false); }
    }

    public class IgmpFifoStat : IPackable
    {
        /// <summary>
        /// These four counters are packed in declaration order by WritePublicFields and
        /// ReadPublicFields, so their order is part of the wire format.
        /// </summary>
        public ulong BytesTx;
        public ulong BytesDropped;
        public ulong FramesTx;
        public ulong FramesDropped;

        public IgmpFifoStat() { }
        public IgmpFifoStat(BinaryReader b) { Unpack(b); }
        public override string ToString() { return $"Bytes TX: {BytesTx} Bytes dropped {BytesDropped} Frames TX {FramesTx} Frames Dropped {FramesDropped}"; }
        public void Pack(BinaryWriter b) { SendingUtil.Default.WritePublicFields(this, b); }
        public void Unpack(BinaryReader b) { SendingUtil.Default.ReadPublicFields(this, b); }
    }
    /// <summary>
    /// Slim igmp messages, eliminates vid in groups messages
    /// Get: gets group from olt db & forwarding entry from mc fifo
    /// Delete: deletes from olt db and removes eth MC address from fwd table
    /// </summary>
    public class HxIgmpGroupEntryDelete : PackedClass
    {
        /// <summary>
        /// In delete entries the tagged port label comes first, ahead of fifo. The get and set
        /// entries put it last, in the derived class.
        /// </summary>
        public OltCommunicationLib.TaggedPortLabel portLabel = new OltCommunicationLib.OltTaggedPortLabel(PortLabel.Default);

        public ushort fifo;
        public HxLeaveWays leaveWay;
        public HxMulticastLabel groupLbl = new HxMulticastLabelVlanIpV4();
    }
    public class HxIgmpGroupEntryGetOrSet : PackedClass
    {
        public ushort fifo;
        public HxJoinWays joinWay;
        public HxMulticastLabel groupLbl = new HxMulticastLabelVlanIpV4();
    }
    /// <summary>
    /// The set and get get the new tagged port label, but leave does not
    /// </summary>
    public class HxIgmpGroupEntryGetOrSetWithTaggedLabel : HxIgmpGroupEntryGetOrSet
    {
        /// <summary>
        /// Because this field is declared in the derived class, it is laid out after the base
        /// fields fifo, joinWay and groupLbl.
        /// </summary>
        public OltCommunicationLib.TaggedPortLabel portLabel = new OltCommunicationLib.OltTaggedPortLabel(PortLabel.Default);
    }

    public class IgmpVlanIpFifo : IPackable
    {
        /// <summary>
        /// The public field order vlan, fifo, groupIp is the packed order, even though the
        /// constructor takes groupIp before fifo.
        /// </summary>
        public ushort vlan;
        public ushort fifo;
        public IpAddress groupIp = IpAddress.Default;

        public IgmpVlanIpFifo(ushort vlan, IpAddress groupIp, ushort fifo)
        {
            this.vlan = vlan;
            this.groupIp = groupIp;
            this.fifo = fifo;
        }

        public IgmpVlanIpFifo() { }
        public IgmpVlanIpFifo(BinaryReader b) { Unpack(b); }
        public override string ToString()
        {
            return $"Vid: {vlan} IP {groupIp} Fifo {fifo}";
        }
        public void Pack(BinaryWriter b) { SendingUtil.Default.WritePublicFields(this, b); }
        public void Unpack(BinaryReader b) { SendingUtil.Default.ReadPublicFields(this, b); }
    }
    public class OnuIgmpVlanEntry : PackedClass
    {
        /// <summary>
        /// netVid is the outer QinQ tag and eponVid the inner customer tag. The order of both is
        /// fixed by field declaration.
        /// </summary>
        public ushort netVid; //vlan in outer tag, OLT uses as qinq outer tag
        public ushort eponVid; //vlan in inner tag, customer vlan
        public byte maxGroups;
    }

    public class IgmpVlanEntry : PackedClass
    {
        public ushort NetVid;
        public ushort EponVid;
        public uint MinBwMbps;
        public uint MaxBwMbps;
        public uint DefaultPerChBw;

        /// <summary>
        /// Nested after the scalar fields, so SetBw and ClrBw come last in the packed entry.
        /// </summary>
        public IgmpAlarmSettings alarmSettings = new IgmpAlarmSettings();
    }
}
