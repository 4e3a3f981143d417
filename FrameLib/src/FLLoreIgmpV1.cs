using Utilities;

namespace FrameLib
{
    public class FlLoreIgmpV1 : FlLoreBase
    {
        #region Constructors

        internal FlLoreIgmpV1(FlLore lore)
            : base(lore)
        {
        }

        #endregion Constructors

        #region functions

        public bool IsIgmpV1(FlFrame f)
        {
            // Every check below first confirms IPv4 with IGMPv1 present, so a frame that is
            // neither returns false.
            return lore.Ipv4.IsIpv4(f) && f.Ipv4.IgmpV1 != null;
        }

        public bool IsQuery(FlFrame f)
        {
            return IsIgmpV1(f) && f.Ipv4.IgmpV1.IgmpV1.Vat.Type == IgmpV1Type.Query;
        }

        public bool IsGeneralQuery(FlFrame f)
        {
            // A general query has the unspecified group address.
            return IsQuery(f) && f.Ipv4.IgmpV1.IgmpV1.Group == IpAddress.Factory.Unspecified;
        }

        public bool IsReport(FlFrame f)
        {
            return IsIgmpV1(f) && f.Ipv4.IgmpV1.IgmpV1.Vat.Type == IgmpV1Type.Report;
        }

        public bool HasGrp(FlFrame f, IpAddress grp)
        {
            return IsIgmpV1(f) && f.Ipv4.IgmpV1.IgmpV1.Group == grp;
        }

        public bool HasSrc(FlFrame f, FlUtilSourceIpv4 src)
        {
            // The MAC, the IP and the whole VLAN tag stack must all match.
            return lore.Eth.HasSrc(f, src.MacSa) &&
                lore.Ipv4.HasSrc(f, src.IpSa) &&
                lore.Eth.VlansEqual(f, src.Tags);
        }

        public bool HasValidChecksum(FlFrame f)
        {
            // Compares the stored checksum with a fresh one calculated from the current fields.
            return IsIgmpV1(f) && f.Ipv4.IgmpV1.IgmpV1.Checksum == f.Ipv4.IgmpV1.IgmpV1.GenerateChecksum();
        }

        #endregion functions
    }
}
