/*
 * Holds the fields of one link line printed by /olt/dl, as ManagementCli.ParseOltDl fills them in,
 * and prints them back on one line.
 */
using System;
using Utilities;

namespace OltMessages.HostUtilities
{
    /// <summary>
    /// One link entry as listed by the olt cli
    /// </summary>
    public class OltDlInfo
    {
        public ushort llid;
        public LlidState state;
        public ushort idx;
        public ushort rx;
        public ushort tx;
        public ushort lnp;
        public MacAddress linkMac;
        public PendState pendState;

        /// <summary>
        /// Maps a pon number to the first link index on it: pon 0 starts at 0 and pon 1 at 512. Any
        /// other value throws.
        /// </summary>
        public static int GetFirstPonLinkIdx(byte pon)
        {
            if (pon == 0)
            {
                return 0;
            }
            else if (pon == 1)
            {
                return 512;
            }
            else
            {
                throw new Exception("> 2 pons not supported");
            }
        }

        public OltDlInfo(ushort llid, LlidState state, ushort idx, ushort rx, ushort tx, ushort lnp, MacAddress linkMac, PendState pendState)
        {
            this.llid = llid;
            this.state = state;
            this.idx = idx;
            this.rx = rx;
            this.tx = tx;
            this.lnp = lnp;
            this.linkMac = linkMac;
            this.pendState = pendState;
        }

        public override string ToString()
        {
            // The llid prints as four upper-case hex digits, so 26 gives 001A.
            return "LLID: " + llid.ToString("X4") + " State: " + state + " Idx: " + idx
                + " PON(" + rx + "," + tx + ") LNP: " + lnp + " MAC: " + linkMac + " Pend: " + pendState;
        }
    }
}
