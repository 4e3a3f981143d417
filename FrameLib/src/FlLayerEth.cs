using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using Utilities;

namespace FrameLib
{
    #region Doc

    /*
      Ethernet II header, with any number of 802.1Q / 802.1ad tags between the source address
      and the EtherType:

      +-----------------+-----------------+------------------------+-------------+
      | Dest (6 bytes)  | Source (6 bytes)| [TPID | TCI] (4 each)  | Type (2)    |
      +-----------------+-----------------+------------------------+-------------+
     */

    #endregion

    /// <summary>
    /// The Ethernet layer: destination, source, the VLAN tags in wire order (outer tag first) and
    /// the EtherType of the payload.
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlLayerEth : FlLayer
    {
        public MacAddress Dest { get; set; }

        public MacAddress Source { get; set; }

        [Editor(typeof(CustomUiTypeEditor), typeof(UITypeEditor))]
        public List<FlEthVlan> Vlans { get; private set; }

        public EthTypes Type { get; set; }

        public FlLayerEth()
        {
            Dest = new MacAddress();
            Source = new MacAddress();
            Vlans = new List<FlEthVlan>();
        }

        public override void Pack(BinaryWriter b)
        {
            Dest.Pack(b);
            Source.Pack(b);
            // Each tag writes its own tag type followed by the tag control information.
            foreach (FlEthVlan vlan in Vlans)
            {
                vlan.Pack(b);
            }
            b.Write((ushort)Type);
        }

        public override void Unpack(BinaryReader b)
        {
            Vlans.Clear();
            Dest.Unpack(b);
            Source.Unpack(b);

            // A tag type in the EtherType position means another tag follows; the first other
            // value is the payload type.
            EthTypes type = (EthTypes)b.ReadUInt16();
            while (type == EthTypes.CVlan || type == EthTypes.SVlan)
            {
                FlEthVlan vlan = new FlEthVlan(type, new VlanTag());
                vlan.Vlan.Unpack(b);
                Vlans.Add(vlan);
                type = (EthTypes)b.ReadUInt16();
            }
            Type = type;
        }
    }
}
