namespace FrameLib
{
    /// <summary>
    /// Classifies received frames as MLDv2 messages. Every check first requires an IPv6 frame
    /// carrying an MLDv2 layer, so any other frame yields false rather than throwing.
    /// </summary>
    public class FlLoreMldV2 : FlLoreBase
    {
        internal FlLoreMldV2(FlLore lore)
            : base(lore) { }

        public bool IsMldV2(FlFrame f)
        {
            return lore.Ipv6.IsIpv6(f) && f.Ipv6.MldV2 != null;
        }

        public bool IsQuery(FlFrame f)
        {
            return IsMldV2(f) && f.Ipv6.MldV2.MldV2.Type == FlMldV2Type.Query;
        }

        public bool IsReport(FlFrame f)
        {
            return IsMldV2(f) && f.Ipv6.MldV2.MldV2.Type == FlMldV2Type.Report;
        }
    }
}
