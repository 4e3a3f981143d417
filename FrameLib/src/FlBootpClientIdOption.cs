using System;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Client identifier option (61) built from a MAC: hardware type 1 (Ethernet) followed by the
    /// 6-byte address, so the length is 7.
    /// </summary>
    public class FlBootpClientIdOption : FlBootpOptionWithLength
    {
        public byte HardwareType { get; set; }

        public MacAddress ClientMac { get; set; }

        public FlBootpClientIdOption(MacAddress clientMac)
        {
            Type = FlBootpOptionType.ClientId;
            Length = 7;
            HardwareType = 1;
            ClientMac = clientMac;
        }

        public FlBootpClientIdOption(BinaryReader b)
            : this(new MacAddress())
        {
            Unpack(b);
        }

        public override UInt16 GetOptionSize()
        {
            return (UInt16)(base.GetOptionSize() + 7);
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(HardwareType);
            ClientMac.Pack(b);
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            HardwareType = b.ReadByte();
            ClientMac.Unpack(b);
        }
    }
}
