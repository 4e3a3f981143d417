using System;
using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Base of the BOOTP/DHCP options: the one-byte option type. Options with a length byte derive
    /// from FlBootpOptionWithLength.
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public abstract class FlBootpOptionBase : IPackable
    {
        public FlBootpOptionType Type { get; set; }

        public virtual void Pack(BinaryWriter b)
        {
            b.Write((byte)Type);
        }

        public virtual void Unpack(BinaryReader b)
        {
            Type = (FlBootpOptionType)b.ReadByte();
        }

        /// <summary>
        /// Bytes the option takes in the message: one for the type byte.
        /// </summary>
        public virtual UInt16 GetOptionSize()
        {
            return 1;
        }

        /// <summary>
        /// Reads the option at the reader's position as the class that matches its type; options
        /// without a class of their own are kept as byte arrays.
        /// </summary>
        public static FlBootpOptionBase UnpackOption(BinaryReader b)
        {
            FlBootpOptionType type = (FlBootpOptionType)b.ReadByte();
            b.BaseStream.Position--;
            switch (type)
            {
                case FlBootpOptionType.Pad:
                    return new FlBootpPadOption(b);
                case FlBootpOptionType.End:
                    return new FlBootpStopByteOption(b);
                case FlBootpOptionType.SubnetMask:
                case FlBootpOptionType.AddressRequest:
                    return new FlBootpAddressOption(b);
                case FlBootpOptionType.DhcpServerId:
                    return new FlBootpDhcpServerIdOption(b);
                case FlBootpOptionType.DhcpMsgType:
                    return new FlBootpDhcpOption(b);
                case FlBootpOptionType.AddressLeaseTime:
                case FlBootpOptionType.RenewalTime:
                case FlBootpOptionType.RebindingTime:
                    return new FlBootpDhcpTimeOption(b);
                case FlBootpOptionType.ClientId:
                    return new FlBootpClientIdOption(b);
                default:
                    return new FlBootpByteArrayOption(b);
            }
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this, true);
        }
    }
}
