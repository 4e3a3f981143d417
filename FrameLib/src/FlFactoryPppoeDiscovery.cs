using Utilities;

namespace FrameLib
{
    public class FlFactoryPppoeDiscovery
    {
        private FlFrame Common(MacAddress src, MacAddress dest)
        {
            // Every discovery frame uses the PPPoE discovery EtherType, and Ethernet source and
            // destination come from the caller.
            FlLayerPppoeDiscovery pppoeDisc = new FlLayerPppoeDiscovery();

            return new FlFrame()
            {
                Eth =
                {
                    Source = src,
                    Dest = dest,
                    Type = EthTypes.PppoeDiscovery
                },
                PppoeDiscovery = new FlFramePppoeDiscovery(pppoeDisc)
            };
        }

        public FlFrame Initiation(MacAddress hostMac, string serviceName)
        {
            // PADI is broadcast because the host does not yet know which concentrator will answer;
            // the session id is 0 until PADS assigns one.
            FlFrame frame = Common(hostMac, MacAddress.Factory.Broadcast);

            frame.PppoeDiscovery.Pppoe.Code = FlPppoeCode.Padi;
            frame.PppoeDiscovery.Pppoe.SessionId = 0;
            frame.PppoeDiscovery.Pppoe.Tags.Add(new FlPppoeTagServiceName(serviceName));

            // The PPPoE length must be filled in after the tags are added; padding comes last so
            // that short frames reach the Ethernet minimum.
            frame.PppoeDiscovery.Pppoe.FillDynamicFields();
            frame.FixPadding();

            return frame;
        }

        public FlFrame Offer(MacAddress acMac, MacAddress hostMac,
            string serviceName, string acName)
        {
            FlFrame frame = Common(acMac, hostMac);

            frame.PppoeDiscovery.Pppoe.Code = FlPppoeCode.Pado;
            frame.PppoeDiscovery.Pppoe.SessionId = 0;
            frame.PppoeDiscovery.Pppoe.Tags.Add(new FlPppoeTagServiceName(serviceName));
            frame.PppoeDiscovery.Pppoe.Tags.Add(new FlPppoeTagAccessConcentratorName(acName));

            frame.PppoeDiscovery.Pppoe.FillDynamicFields();
            frame.FixPadding();

            return frame;
        }

        public FlFrame Request(MacAddress hostMac, MacAddress acMac, string serviceName)
        {
            FlFrame frame = Common(hostMac, acMac);

            frame.PppoeDiscovery.Pppoe.Code = FlPppoeCode.Padr;
            frame.PppoeDiscovery.Pppoe.SessionId = 0;
            frame.PppoeDiscovery.Pppoe.Tags.Add(new FlPppoeTagServiceName(serviceName));

            frame.PppoeDiscovery.Pppoe.FillDynamicFields();
            frame.FixPadding();

            return frame;
        }

        public FlFrame Confirmation(MacAddress acMac, MacAddress hostMac, ushort sessionId, string serviceName)
        {
            FlFrame frame = Common(acMac, hostMac);

            frame.PppoeDiscovery.Pppoe.Code = FlPppoeCode.Pads;
            // PADS is the first message that carries the assigned session id, and PADT reuses that
            // id.
            frame.PppoeDiscovery.Pppoe.SessionId = sessionId;
            frame.PppoeDiscovery.Pppoe.Tags.Add(new FlPppoeTagServiceName(serviceName));

            frame.PppoeDiscovery.Pppoe.FillDynamicFields();
            frame.FixPadding();

            return frame;
        }

        public FlFrame Terminate(MacAddress source, MacAddress dest, ushort sessionId)
        {
            FlFrame frame = Common(source, dest);

            frame.PppoeDiscovery.Pppoe.Code = FlPppoeCode.Padt;
            frame.PppoeDiscovery.Pppoe.SessionId = sessionId;
            // PADT carries no tags, so the filled-in length is zero.
            frame.PppoeDiscovery.Pppoe.FillDynamicFields();
            frame.FixPadding();

            return frame;
        }
    }
}
