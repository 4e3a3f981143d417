/*
 * Predicates over a frame's IPv4 layer. Each check first tests that the frame has one, so a frame
 * without IPv4 yields false instead of a null access. HasValidChecksum compares the stored
 * checksum with a freshly generated one. HasRouterAlert scans the option list for a router alert
 * option.
 */
using Utilities;

namespace FrameLib
{
    public class FlLoreIpv4 : FlLoreBase
    {
        #region Constructor

        internal FlLoreIpv4(FlLore lore) : base(lore) { }

        #endregion

        #region Ipv4
        public bool IsIpv4(FlFrame f)
        {
            return        f.Ipv4     != null;
        }

        public bool HasSrc(FlFrame f, IpAddress src)
        {
            return IsIpv4(f) && f.Ipv4.Ipv4.Source == src;
        }

        public bool HasDest(FlFrame f, IpAddress dest)
        {
            return IsIpv4(f) && f.Ipv4.Ipv4.Dest == dest;
        }

        public bool HasValidChecksum(FlFrame f)
        {
            return IsIpv4(f) && f.Ipv4.Ipv4.Checksum == f.Ipv4.Ipv4.GenerateChecksum();
        }

        public bool HasRouterAlert(FlFrame f)
        {
            if (!IsIpv4(f)) //if not ipv4 then false
            {
                return false;
            }
            foreach (FlLayerIpv4OptionsBase opt in f.Ipv4.Ipv4.Options)
            {
                if (opt is FlLayerIpv4OptionRouterAlert) //if router alert then true
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

    }
}
