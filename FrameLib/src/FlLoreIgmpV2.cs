using Utilities;

namespace FrameLib
{
    public class FlLoreIgmpV2 : FlLoreBase
    {
        #region Constructors

        internal FlLoreIgmpV2(FlLore lore)
            : base(lore)
        {
        }

        #endregion Constructors

        #region functions

        public bool IsIgmpV2(FlFrame f)
        {
            // Every other check first goes through this one, so a frame that is not IGMPv2 returns
            // false and is never dereferenced.
            return lore.Ipv4.IsIpv4(f) && (f.Ipv4.IgmpV2 != null);
        }

        public bool HasGrp(FlFrame f, IpAddress grp)
        {
            return IsIgmpV2(f) && f.Ipv4.IgmpV2.IgmpV2.Group == grp;
        }

        public bool IsQuery(FlFrame f)
        {
            return IsIgmpV2(f) && f.Ipv4.IgmpV2.IgmpV2.Type == FlIgmpV2Type.Query;
        }

        public bool IsGeneralQuery(FlFrame f)
        {
            // A general query carries the unspecified group address; a group-specific query
            // carries any other address.
            return IsQuery(f) && f.Ipv4.IgmpV2.IgmpV2.Group == IpAddress.Factory.Unspecified;
        }

        public bool IsGroupQuery(FlFrame f)
        {
            return IsQuery(f) && f.Ipv4.IgmpV2.IgmpV2.Group != IpAddress.Factory.Unspecified;
        }

        public bool IsReport(FlFrame f)
        {
            return IsIgmpV2(f) && f.Ipv4.IgmpV2.IgmpV2.Type == FlIgmpV2Type.Report;
        }

        public bool IsLeave(FlFrame f)
        {
            return IsIgmpV2(f) && f.Ipv4.IgmpV2.IgmpV2.Type == FlIgmpV2Type.Leave;
        }

        public bool HasSrc(FlFrame f, FlUtilSourceIpv4 src)
        {
            // All three must match: the source MAC, the source IP and the exact VLAN tag stack.
            return lore.Eth.HasSrc(f, src.MacSa) &&
                lore.Ipv4.HasSrc(f, src.IpSa) &&
                lore.Eth.VlansEqual(f, src.Tags);
        }

        public bool HasValidChecksum(FlFrame f)
        {
            // Compares the stored checksum with one recomputed from the current fields, so any
            // edit made after FillDynamicFields shows up as a mismatch.
            return IsIgmpV2(f) && f.Ipv4.IgmpV2.IgmpV2.Checksum == f.Ipv4.IgmpV2.IgmpV2.GenerateChecksum();
        }

        public bool HasMaxResponseTime(FlFrame f, byte maxResponseTime)
        {
            return IsIgmpV2(f) && f.Ipv4.IgmpV2.IgmpV2.MaxResponseTime == maxResponseTime;
        }

        #endregion functions
    }
}
