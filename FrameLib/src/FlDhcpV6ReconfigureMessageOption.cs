using System.IO;

namespace FrameLib
{
    /// <summary>
    /// Reconfigure Message option: the one-byte message type (Renew or Information-request) the
    /// client is to answer a Reconfigure with.
    /// </summary>
    public class FlDhcpV6ReconfigureMessageOption : FlDhcpV6OptionBase
    {
        public ReconfigureMessageOptionType MessageType { get; set; }

        public FlDhcpV6ReconfigureMessageOption()
        {
            OptionCode = FlDhcpV6OptCodes.ReconfigureMsg;
            OptionLength = 1;
            MessageType = ReconfigureMessageOptionType.Renew;
        }

        public FlDhcpV6ReconfigureMessageOption(BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write((byte)MessageType);
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            MessageType = (ReconfigureMessageOptionType)b.ReadByte();
        }

        public override void FillDynamicFields()
        {
            OptionLength = 1;
        }
    }
}
