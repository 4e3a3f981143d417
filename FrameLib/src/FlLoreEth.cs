/*
 * Ethernet-level checks on FlFrame objects: comparing a frame's VLAN list with a given list, and
 * matching the source or destination MAC address.
 */
using System;
using System.Collections.Generic;
using Utilities;

namespace FrameLib
{
    public class FlLoreEth : FlLoreBase
    {
        internal FlLoreEth(FlLore lore) : base(lore) { }

        public Boolean VlansEqual(FlFrame a, List<FlEthVlan> bv)
        {
            List<FlEthVlan> av = a.Eth.Vlans;

            // Tags are compared in order, so the same tags in a different order are unequal.
            if (bv.Count != av.Count) { return false; }

            for (int i = 0; i < bv.Count; i++)
            {
                if (!av[i].Equals(bv[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public Boolean HasSrc(FlFrame f, MacAddress src)
        {
            return f.Eth.Source == src;
        }

        public Boolean HasDest(FlFrame f, MacAddress dest)
        {
            return f.Eth.Dest == dest;
        }
    }

}
