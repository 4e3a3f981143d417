namespace FrameLib
{
    public class FlLore
    {
        private FlLoreEth eth;
        private FlLoreIpv4 ipv4;
        private FlLoreIpv6 ipv6;
        private FlLoreIgmpV1 igmpV1;
        private FlLoreIgmpV2 igmpV2;
        private FlLoreIgmpV3 igmpV3;
        private FlLoreMldV1 mldV1;
        private FlLoreMldV2 mldV2;

        /// <summary>
        /// Each helper receives this instance so that it can reach its sibling helpers, for example
        /// the MLD helpers calling the IPv6 and Ethernet checks. Construction order does not matter
        /// because the helpers only store the reference.
        /// </summary>
        public FlLore()
        {
            eth = new FlLoreEth(this);
            ipv4 = new FlLoreIpv4(this);
            ipv6 = new FlLoreIpv6(this);
            igmpV1 = new FlLoreIgmpV1(this);
            igmpV2 = new FlLoreIgmpV2(this);
            igmpV3 = new FlLoreIgmpV3(this);
            mldV1 = new FlLoreMldV1(this);
            mldV2 = new FlLoreMldV2(this);
        }

        public FlLoreEth Eth
        {
            get { return eth; }
        }

        public FlLoreIpv4 Ipv4
        {
            get { return ipv4; }
        }

        public FlLoreIpv6 Ipv6
        {
            get { return ipv6; }
        }

        public FlLoreIgmpV1 IgmpV1
        {
            get { return igmpV1; }
        }

        public FlLoreIgmpV2 IgmpV2
        {
            get { return igmpV2; }
        }

        public FlLoreIgmpV3 IgmpV3
        {
            get { return igmpV3; }
        }

        public FlLoreMldV1 MldV1
        {
            get { return mldV1; }
        }

        public FlLoreMldV2 MldV2
        {
            get { return mldV2; }
        }
    }
}
