using Utilities;

namespace FrameLib
{
    public class FlFactoryArp
    {
        public FlFrame ArpRequest(MacAddress senderMac, IpAddress senderIp, IpAddress targetIp)
        {
            // Requests go to the Ethernet broadcast address, while the ARP target hardware address
            // is zeroed because it is the unknown being asked for.
            FlFrame layer = Common(senderMac, MacAddress.Factory.Broadcast);

            layer.Arp.Arp.OpCode = FlArpOpCodes.ArpRequest;
            layer.Arp.Arp.DestinationMac = new MacAddress("0000-0000-0000");
            layer.Arp.Arp.SenderIp = senderIp;
            layer.Arp.Arp.DestinationIp = targetIp;
            // Runs after every field is set, so the lengths and types it derives see the final
            // values.
            layer.FillDynamicFields();
            return layer;
        }

        public FlFrame ArpReply(MacAddress senderMac, IpAddress senderIp, MacAddress destMac, IpAddress destIp)
        {
            FlFrame ret = Common(senderMac, destMac);

            ret.Arp.Arp.OpCode = FlArpOpCodes.ArpReply;
            // In a reply the ARP target hardware address and the Ethernet destination are the same
            // MAC.
            ret.Arp.Arp.DestinationMac = destMac;
            ret.Arp.Arp.SenderIp = senderIp;
            ret.Arp.Arp.DestinationIp = destIp;

            ret.FillDynamicFields();

            return ret;
        }

        private FlFrame Common(MacAddress srcMac, MacAddress destMac)
        {
            FlLayerArp arp = new FlLayerArp();
            // Hardware type 1 with length 6 and protocol 0x0800 with length 4 describe Ethernet
            // MACs and IPv4 addresses; the lengths have to agree with those address sizes.
            arp.HardwareType = 0x1;
            arp.ProtocolType = 0x0800;
            arp.HardwareLength = 6;
            arp.ProtocolLength = 4;

            arp.SenderMac = srcMac;

            FlFrame ret = new FlFrame
            {
                Eth =
                    {
                        Source = srcMac,
                        Dest = destMac,
                        Type = EthTypes.Arp
                    },
                Arp = new FlFrameArp(arp)
            };

            return ret;
        }
    }
}
