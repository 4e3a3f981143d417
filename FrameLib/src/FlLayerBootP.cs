using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using Utilities;

namespace FrameLib
{
    #region Doc

    /*
    BOOTP / DHCP message (RFC 951, RFC 2131)

    0                   1                   2                   3
    0 1 2 3 4 5 6 7 8 9 0 1 2 3 4 5 6 7 8 9 0 1 2 3 4 5 6 7 8 9 0 1
    +---------------+---------------+---------------+---------------+
    |     op (1)    |   htype (1)   |   hlen (1)    |   hops (1)    |
    +---------------+---------------+---------------+---------------+
    |                            xid (4)                            |
    +-------------------------------+-------------------------------+
    |           secs (2)            |           flags (2)           |
    +-------------------------------+-------------------------------+
    |                          ciaddr  (4)                          |
    |                          yiaddr  (4)                          |
    |                          siaddr  (4)                          |
    |                          giaddr  (4)                          |
    +---------------------------------------------------------------+
    |                          chaddr  (16)                         |
    |                          sname   (64)                         |
    |                          file    (128)                        |
    +---------------------------------------------------------------+
    |                  options (magic cookie first)                 |
    +---------------------------------------------------------------+
    */

    #endregion

    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlLayerBootP : FlLayer
    {
        /// <summary>
        /// Bytes before the options: 4 + 4 + 4 + 16 + 16 + 64 + 128.
        /// </summary>
        private const UInt16 FixedLength = 236;

        public FlBootpOpCodes OpCode { get; set; }
        public byte HardwareType { get; set; }
        public byte HardwareLength { get; set; }
        public byte Hops { get; set; }
        public UInt32 Xid { get; set; }
        public UInt16 Secs { get; set; }
        public UInt16 Flags { get; set; }
        public IpAddress CiAddr { get; set; }
        public IpAddress YiAddr { get; set; }
        public IpAddress SiAddr { get; set; }
        public IpAddress GiAddr { get; set; }

        /// <summary>
        /// Client hardware address; the 16-byte field holds the MAC followed by 10 zero bytes.
        /// </summary>
        public MacAddress ChAddr { get; set; }

        public byte[] ServerName { get; set; }
        public byte[] BootFile { get; set; }

        [Editor(typeof(CustomUiTypeEditor), typeof(UITypeEditor))]
        public List<FlBootpOptionBase> Options { get; private set; }

        /// <summary>
        /// Creates an Ethernet (htype 1, hlen 6) message whose options hold only the magic cookie.
        /// </summary>
        public FlLayerBootP()
        {
            OpCode = FlBootpOpCodes.BootRequest;
            HardwareType = 1;
            HardwareLength = 6;
            CiAddr = new IpAddress();
            YiAddr = new IpAddress();
            SiAddr = new IpAddress();
            GiAddr = new IpAddress();
            ChAddr = new MacAddress();
            ServerName = new byte[64];
            BootFile = new byte[128];
            Options = new List<FlBootpOptionBase>();
            Options.Add(new FlBootpMagicCookie());
        }

        /// <summary>
        /// Adds an option after the ones already there.
        /// </summary>
        public void AddOption(FlBootpOptionBase option)
        {
            Options.Add(option);
        }

        /// <summary>
        /// The length of the message in bytes: the fixed fields plus the size of every option.
        /// </summary>
        public UInt16 GetPppoeLength()
        {
            int length = FixedLength;
            foreach (FlBootpOptionBase option in Options)
            {
                length += option.GetOptionSize();
            }
            return (UInt16)length;
        }

        public override void Pack(BinaryWriter b)
        {
            b.Write((byte)OpCode);
            b.Write(HardwareType);
            b.Write(HardwareLength);
            b.Write(Hops);
            b.Write(Xid);
            b.Write(Secs);
            b.Write(Flags);
            CiAddr.Pack(b);
            YiAddr.Pack(b);
            SiAddr.Pack(b);
            GiAddr.Pack(b);
            ChAddr.Pack(b);
            b.Write(new byte[10]);
            b.Write(ServerName);
            b.Write(BootFile);
            foreach (FlBootpOptionBase option in Options)
            {
                option.Pack(b);
            }
        }

        /// <summary>
        /// Reads the fixed fields, the magic cookie and the options up to and including the end
        /// option (or to the end of the stream), so padding after the end option is left unread.
        /// </summary>
        public override void Unpack(BinaryReader b)
        {
            OpCode = (FlBootpOpCodes)b.ReadByte();
            HardwareType = b.ReadByte();
            HardwareLength = b.ReadByte();
            Hops = b.ReadByte();
            Xid = b.ReadUInt32();
            Secs = b.ReadUInt16();
            Flags = b.ReadUInt16();
            CiAddr = new IpAddress(b);
            YiAddr = new IpAddress(b);
            SiAddr = new IpAddress(b);
            GiAddr = new IpAddress(b);
            ChAddr = new MacAddress(b.ReadBytes(6));
            b.ReadBytes(10);
            ServerName = b.ReadBytes(64);
            BootFile = b.ReadBytes(128);

            Options.Clear();
            Options.Add(new FlBootpMagicCookie(b));
            while (b.BaseStream.Position < b.BaseStream.Length)
            {
                FlBootpOptionBase option = FlBootpOptionBase.UnpackOption(b);
                Options.Add(option);
                if (option.Type == FlBootpOptionType.End)
                {
                    break;
                }
            }
        }
    }
}
