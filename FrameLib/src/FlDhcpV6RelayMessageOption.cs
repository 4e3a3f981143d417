using System.IO;

namespace FrameLib
{
    /// <summary>
    /// Relay Message option: carries a whole DHCPv6 message (FlLayerDhcpV6) or, between relays, a
    /// relay message (FlLayerDhcpV6RelayAgent).
    /// </summary>
    public class FlDhcpV6RelayMessageOption : FlDhcpV6OptionBase
    {
        public FlLayer Message { get; set; }

        public FlDhcpV6RelayMessageOption(FlLayer message)
        {
            OptionCode = FlDhcpV6OptCodes.RelayMessage;
            Message = message;
            OptionLength = (ushort)message.GetLength();
        }

        public FlDhcpV6RelayMessageOption(BinaryReader b)
            : this(new FlLayerDhcpV6())
        {
            Unpack(b);
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            Message.Pack(b);
        }

        /// <summary>
        /// The message type byte tells a relay message from a client/server message.
        /// </summary>
        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            FlDhcpV6MessageTypes type = (FlDhcpV6MessageTypes)b.ReadByte();
            b.BaseStream.Position--;
            if (type == FlDhcpV6MessageTypes.RelayForward || type == FlDhcpV6MessageTypes.RelayReply)
            {
                FlLayerDhcpV6RelayAgent relay = new FlLayerDhcpV6RelayAgent();
                relay.UnpackAsOption(b, OptionLength);
                Message = relay;
            }
            else
            {
                FlLayerDhcpV6 dhcp = new FlLayerDhcpV6();
                dhcp.UnpackAsOption(b, OptionLength);
                Message = dhcp;
            }
        }

        /// <summary>
        /// Fills the carried message first, then takes its packed length as the option length.
        /// </summary>
        public override void FillDynamicFields()
        {
            if (Message is FlLayerDhcpV6)
            {
                ((FlLayerDhcpV6)Message).FillDynamicFields();
            }
            else if (Message is FlLayerDhcpV6RelayAgent)
            {
                ((FlLayerDhcpV6RelayAgent)Message).FillDynamicFields();
            }
            OptionLength = (ushort)Message.GetLength();
        }
    }
}
