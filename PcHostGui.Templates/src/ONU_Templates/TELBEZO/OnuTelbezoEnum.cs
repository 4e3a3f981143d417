using System.Windows.Forms;

namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
    /// <summary>
    /// How an ONU port matches multicast traffic to a group. Every type keys on the user ID; the
    /// rest add destination address, VLAN, source address or IP with multicast VLAN.
    /// </summary>
    public enum TelbezoOnuPortMulticastGroupTypes
    {
        UserIdAndDa = 0,
        UserIdAndDaAndVlan = 1,
        UserIdAndDaAndSa = 2,
        UserIdAndIpAndMVlan = 3

    }
    /// <summary>
    /// SNMP versions supported
    /// </summary>
    public enum SnmpVersion
    {
        /// <summary>
        /// Each member's value equals its version number, so casting an integer version of 1 to 3
        /// gives the matching member.
        /// </summary>
        SNMPv1 = 1,
        SNMPv2c = 2,
        SNMPv3 = 3
    }

    /// <summary>
    /// Values are not a sequence or bit flags. Most follow the IEEE 802.3 clause number, and a
    /// trailing digit marks a variant, so 40 is 1000BASE-T and 402 its full duplex form. Combining
    /// values with bitwise OR gives no meaning.
    /// </summary>
    public enum OnuTelbezoAutoNegAbilities
    {
        OamAutoCapGlobal = 0,		//!< global Auto Neg */
        OamAutoCapOther = 1,			//!< Not any of the defined values below */
        OamAutoCapUnknown = 2,		//!< Unknown at this time */
        OamAutoCap10T = 14,			//!< IEEE 802.3, Clause 22/28.2.1.1, 10BASE-T, 1 Mbl/s, UTP, 2 pair */
        OamAutoCap10TFD = 142,		//!< IEEE 802.3, Clause 22/28.2.1.1, 10BASE-T, 1 Mbl/s, UTP, 2 pair, FD */
        OamAutoCap100T4 = 23,		//!< IEEE 802.3, Clause 23/28.2.1.1, 100BASE-T4 4pair UTP, 10 Mbl/s */
        OamAutoCap100TX = 25,		//!< IEEE 802.3, Clause 25/28.2.1.1, 100BASE-TX 2 pair cat UTP 125 Mbl/s */
        OamAutoCap100TXFD = 252,		//!< IEEE 802.3, Clause 25/28.2.1.1, 100BASE-TX 2 pair, 125Mbl FD */
        OamAutoCapFdxPause = 312,	//!< IEEE 802.3 Full Duplex link with pause */
        OamAutoCapFdxAPause = 313,	//!< IEEE 802.3 Full Duplex link with asymmetric pause */
        OamAutoCapFdxSPause = 314,	//!< IEEE 802.3 Full Duplex link with symmetric pause */
        OamAutoCapFdxBPause = 315,	//!< IEEE 802.3 Full Duplex link with both asymmetric and symmetric pause */
        OamAutoCap100T2 = 32,		//!< IEEE 802.3, Clause 32/28.2.1.1, 100BASE-T2 2pair voice UTP 12.5 Mbl/s */
        OamAutoCap100T2FD = 322,		//!< IEEE 802.3, Clause 32/28.2.1.1, 100BASE-T2 2pair voice UTP FD 12.5 Mbl/s */
        OamAutoCap1000X = 36,		//!< IEEE 802.3, Clause 36/28.2.1.1, 1000BASE-X 1.25GBASE-X -125Mbl */
        OamAutoCap1000XFD = 362,		//!< IEEE 802.3, Clause 36/28.2.1.1, 1000BASE-X 1.25GBASE-X -125Mbl, FD */
        OamAutoCap1000T = 40,		//!< IEEE 802.3, Clause 40/28.2.1.1, 1000BASE-T UTP 4 pair 125 Mbl/s */
        OamAutoCap1000TFD = 402,		//!< IEEE 802.3, Clause 40/28.2.1.1, 1000BASE-T UTP 4 pair 125 Mbl/s, FD */
        OamAutoCapRemFault1 = 37,	//!< IEEE 802.3, Clause 28/28.2.1.1, Link Fault flag 1 */
        OamAutoCapRemFault2 = 372,	//!< IEEE 802.3, Clause 28/28.2.1.1, Link Fault flag 2 */
        /// <summary>
        /// This value follows IEEE 802.9, not 802.3, so it breaks the clause numbering of the
        /// others.
        /// </summary>
        OamAutoCapIsoEthernet = 8029,//!< IEEE 802.9 ISLAN-16T (clause 16.5.1.2.1) */
        OamAutoCap10GBaseX = 48,		//!< IEEE 802.3 - 10,000 MBLT. Duplex mode not specified in clause 
        OamAutoCap10GBaseLX4 = 481, 	//!< IEEE 802.3 - 10G BASE LX4 FD 
        OamAutoCap10GBaseR = 49, 	//!< IEEE 802.3 - 10GBASEW, 10G BASE LW, 10G BASE SW - FD 
        OamAutoCap10GBaseER = 491,	//!< IEEE 802.3 - 10GBASEW, 10G BASE LW, 10G BASE SW - FD 
        OamAutoCap10GBaseLR = 492, 	//!< IEEE 802.3 - 10G BASE LW FD 
        OamAutoCap10GBaseSR = 493,	//!< IEEE 802.3 - 10G BASE SW FD 
        OamAutoCap10GBaseW = 50,		//!< IEEE 802.3 - 10G BASE W, 10G BASE LW, 10G BASE SW - FD 
        OamAutoCap10GBaseEW = 501,	//!< IEEE 802.3 - 10G BASE W, 10G BASE LW, 10G BASE SW - FD 
        OamAutoCap10GBaseLW = 502,	//!< IEEE 802.3 - 10G BASE LW FD 
        OamAutoCap10GBaseSW = 503,	//!< IEEE 802.3 - 10G BASE SW FD 
    }
    /// <summary>
    /// Port vlan forwarding policies
    /// </summary>
    public enum TelbezoOnuPortVlanModes
    {
        // N:1
        Transparent = 0x00,
        /// <summary>
        /// Tag, Translate, N1Aggregation and Trunk hold consecutive values after Transparent; the
        /// 0xff special transparent mode lies outside that range.
        /// </summary>
        Tag = 0x01,
        Translate = 0x02,
        // 1:1
        N1Aggregation = 0x03,
        // N:1 and 1:1
        Trunk = 0x04,
        // not writable
        SpecialTransparent = 0xff,
    }

}
