using System;
using System.IO;

namespace FrameLib
{
    /// <summary>
    /// A DHCP time option (lease time, renewal time T1, rebinding time T2): 32-bit seconds.
    /// </summary>
    public class FlBootpDhcpTimeOption : FlBootpOptionWithLength
    {
        /// <summary>
        /// Time in seconds
        /// </summary>
        public UInt32 Time { get; set; }

        public FlBootpDhcpTimeOption(FlBootpOptionType type, UInt32 time)
        {
            Type = type;
            Length = sizeof(UInt32);
            Time = time;
        }

        public FlBootpDhcpTimeOption(BinaryReader b)
            : this(FlBootpOptionType.AddressLeaseTime, 0)
        {
            Unpack(b);
        }

        public override UInt16 GetOptionSize()
        {
            return (UInt16)(base.GetOptionSize() + sizeof(UInt32));
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(Time);
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            Time = b.ReadUInt32();
        }
    }
}
