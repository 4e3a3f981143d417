using Utilities;

namespace FrameLib {
    public class FlLoreIpv6 : FlLoreBase {
        internal FlLoreIpv6(FlLore lore) : base (lore) { }

        public bool IsIpv6(FlFrame f) {
            return f.Ipv6 != null;
        }

        public bool HasSrc(FlFrame f, Ipv6Address src) {
            return IsIpv6(f) && f.Ipv6.Ipv6.Header.Source == src;
        }

        public bool HasDest(FlFrame f, Ipv6Address dest) {
            return IsIpv6(f) && f.Ipv6.Ipv6.Header.Destination == dest;
        }

        public bool HasRouterAlert(FlFrame f, RouterAlert ra) {
            if (!IsIpv6(f))
                return false;

            // Only hop-by-hop headers are searched. The first option with a matching alert value
            // returns true.
            foreach (FlIpv6ExtHdr hdr in f.Ipv6.Ipv6.ExtHdrs)
                if (hdr is FlIpv6ExtHdrHopByHop)
                    foreach (FlIpv6ExtHdrOption opt in ((FlIpv6ExtHdrHopByHop) hdr).Options)
                        if (opt is FlIpv6ExtHdrOptionRouterAlert &&
                            ((FlIpv6ExtHdrOptionRouterAlert) opt).routerAlert == ra)
                            return true;

            return false;
        }
    }
}
