using System.Linq;
using Utilities;

namespace FrameLib
{
    public class FlFactoryTkEthPayload
    {
        public FlFrame Eth(MacAddress dest, FlUtilSource sa, byte[] data)
        {
            FlLayerEth eth = new FlLayerEth();
            // Source VLAN tags are copied onto the frame in their given order, outer tag first.
            eth.Vlans.AddRange(sa.Tags);
            eth.Source = sa.MacSa;
            eth.Dest = dest;
            eth.Type = EthTypes.TkEthPayload;
            FlLayerTkEthPayload tkEth = new FlLayerTkEthPayload(data);

            FlFrame frame = new FlFrame(eth);
            frame.TkEthPayload = new FlFrameTkEthPayload(tkEth);

            // Called once the payload is attached, so the derived fields take its length into
            // account.
            frame.FillDynamicFields();

            return frame;
        }

        public FlFrame Simple(MacAddress dest, MacAddress source, byte[] data)
        {
            return Eth(dest, new FlUtilSource(source), data);
        }

        public FlFrame Simple(MacAddress dest, MacAddress source)
        {
            return Eth(dest, new FlUtilSource(source), new byte[0]);
        }

        public FlFrame SimpleVlan(MacAddress dest, MacAddress source, VlanTag[] cVlans, byte[] data)
        {
            // Each tag is wrapped as a customer VLAN (0x8100), not a service VLAN.
            FlEthVlan[] tags = cVlans.Select(s => new FlEthVlan(EthTypes.CVlan, s)).ToArray();

            return Eth(dest, new FlUtilSource(source, tags), data);
        }

        public FlFrame SimpleVlan(MacAddress dest, MacAddress source, VlanTag vlan)
        {
            return SimpleVlan(dest, source, new VlanTag[] { vlan }, new byte[0]);
        }
    }
}
