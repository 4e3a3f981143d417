using System;
using System.IO;

namespace FrameLib
{
    /// <summary>
    /// DHCP message type option (53): one byte naming the DHCP message (discover, offer, ...).
    /// </summary>
    public class FlBootpDhcpOption : FlBootpOptionWithLength
    {
        public FlDhcpMessageType MessageType { get; set; }

        public FlBootpDhcpOption(FlDhcpMessageType messageType)
        {
            Type = FlBootpOptionType.DhcpMsgType;
            Length = 1;
            MessageType = messageType;
        }

        public FlBootpDhcpOption(BinaryReader b)
            : this(FlDhcpMessageType.Discovery)
        {
            Unpack(b);
        }

        public override UInt16 GetOptionSize()
        {
            return (UInt16)(base.GetOptionSize() + 1);
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write((byte)MessageType);
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            MessageType = (FlDhcpMessageType)b.ReadByte();
        }
    }
}
