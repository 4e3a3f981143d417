using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Utilities;

///<summary>
///Messages.Tip.Structures
///</summary>
namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class StatUniRxDescriptor : EnumDescriptor<StatUniRx,byte>
    {
        public StatUniRxDescriptor() : base("StatUniRx", "Stat Uni Rx", "Statistic elements for the 'UniRx' group", Categories.Statistics, false)
        {
        }
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Codes 0 and 255 are shared by every statistics group and stand for none and
            // report-all. Codes 1 to 18 belong to this group only and are stored in one byte.
            return new EnumEntryDescriptor<byte>[]{new EnumEntryDescriptor<byte>("None","None","Common to all groups, this indicates 'not processed'",0),new EnumEntryDescriptor<byte>("Bytes","Bytes","Number of received “good�?bytes",1),new EnumEntryDescriptor<byte>("Frames","Frames","Number of received “good�?packets",2),new EnumEntryDescriptor<byte>("UnicastFrames","Unicast Frames","Unicast Frames received",3),new EnumEntryDescriptor<byte>("MulticastFrames","Multicast Frames","Multicast Frames received",4),new EnumEntryDescriptor<byte>("BroadcastFrames","Broadcast Frames","Broadcast Frames received",5),new EnumEntryDescriptor<byte>("Rx64ByteFrames","Rx64 Byte Frames","Number of 64 byte packets received",6),new EnumEntryDescriptor<byte>("Rx65_127ByteFrames","Rx65_127 Byte Frames","Number of packets received with size 65 to 127 bytes",7),new EnumEntryDescriptor<byte>("Rx128_255ByteFrames","Rx128_255 Byte Frames","Number of packets received with size 128 to 255 bytes",8),new EnumEntryDescriptor<byte>("Rx256_511ByteFrames","Rx256_511 Byte Frames","Number of packets received with size 256 to 511 bytes",9),new EnumEntryDescriptor<byte>("Rx511_1023ByteFrames","Rx511_1023 Byte Frames","Number of packets received with size 512 to 1023 bytes",10),new EnumEntryDescriptor<byte>("Rx1024_1518ByteFrames","Rx1024_1518 Byte Frames","Number of packets received with size 1024 to 1518 bytes",11),new EnumEntryDescriptor<byte>("Greater1518ByteFrames","Greater1518 Byte Frames","Number of packets received with size greater than 1518 bytes",12),new EnumEntryDescriptor<byte>("UndersizeFrames","Undersize Frames","Undersized frames received",13),new EnumEntryDescriptor<byte>("OversizeFrames","Oversize Frames","Oversized frames received",14),new EnumEntryDescriptor<byte>("PauseFrames","Pause Frames","Pause frames received",15),new EnumEntryDescriptor<byte>("LengthErr","Length Err","Length errors received",16),new EnumEntryDescriptor<byte>("AlignmentErr","Alignment Err","Alignment errors received",17),new EnumEntryDescriptor<byte>("Crc32Err","Crc32 Err","CRC-32 errors received",18),new EnumEntryDescriptor<byte>("All","All","Common to all groups, this indicates 'report all stats in this group'",255),};
        }
    }
}
