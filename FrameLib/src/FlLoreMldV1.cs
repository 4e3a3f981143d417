using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Classifies received frames as MLDv1 messages. Every check first requires an IPv6 frame
    /// carrying an MLDv1 layer, so any other frame yields false rather than throwing.
    /// </summary>
    public class FlLoreMldV1 : FlLoreBase
    {
        internal FlLoreMldV1(FlLore lore)
            : base(lore) { }

        public bool IsMldV1(FlFrame f)
        {
            return lore.Ipv6.IsIpv6(f) && f.Ipv6.MldV1 != null;
        }

        public bool HasGrp(FlFrame f, Ipv6Address grp)
        {
            return IsMldV1(f) && f.Ipv6.MldV1.MldV1.Group == grp;
        }

        public bool IsQuery(FlFrame f)
        {
            return IsMldV1(f) && f.Ipv6.MldV1.MldV1.Type == FlMldV1Type.Query;
        }

        /// <summary>
        /// A general query has the unspecified group address; any other group makes it a
        /// group-specific query.
        /// </summary>
        public bool IsGeneralQuery(FlFrame f)
        {
            return IsQuery(f) && f.Ipv6.MldV1.MldV1.Group == Ipv6Address.Factory.Unspecified;
        }

        public bool IsGroupQuery(FlFrame f)
        {
            return IsQuery(f) && f.Ipv6.MldV1.MldV1.Group != Ipv6Address.Factory.Unspecified;
        }

        public bool IsReport(FlFrame f)
        {
            return IsMldV1(f) && f.Ipv6.MldV1.MldV1.Type == FlMldV1Type.Report;
        }

        public bool HasSrc(FlFrame f, FlUtilSourceIpv6 src)
        {
            return lore.Eth.HasSrc(f, src.MacSa) && lore.Ipv6.HasSrc(f, src.IpSa) && lore.Eth.VlansEqual(f, src.Tags);
        }

        /// <summary>
        /// Recomputes the checksum from the parsed layer and compares it with the value carried in
        /// the frame.
        /// </summary>
        public bool HasValidChecksum(FlFrame f)
        {
            return IsMldV1(f) && f.Ipv6.MldV1.MldV1.Checksum == f.Ipv6.MldV1.MldV1.GenerateChecksum(f.Ipv6.Ipv6);
        }

        public bool HasMaxResponseDelay(FlFrame f, ushort maxResponseDelay)
        {
            return IsMldV1(f) && f.Ipv6.MldV1.MldV1.MaxResponseDelay == maxResponseDelay;
        }

        public bool IsLeave(FlFrame f)
        {
            return IsMldV1(f) && f.Ipv6.MldV1.MldV1.Type == FlMldV1Type.Done;
        }
    }
}
