namespace VelvaLin.Telbezo;


/// <summary>
/// ONU auto-negotiation abilities.
///  For further details see 802.3 2005 Section 2 30.6.1.1.1.5/6
/// </summary>
[CommentAttribute("ONU auto-negotiation abilities. For further details see 802.3 2005 Section 2 30.6.1.1.1.5/6")]
public enum TkTelbezoOnuAutoCaps : ushort
{
    /// <summary>
    /// Other or unknown
    /// </summary>
    [CommentAttribute("OamAutoCapGlobal")]
    OamAutoCapGlobal = 0x0,

    /// <summary>
    /// Other or unkwown
    /// </summary>
    [CommentAttribute("OamAutoCapOther")]
    OamAutoCapOther = 0x1,

    /// <summary>
    /// Unknown capability
    /// </summary>
    [CommentAttribute("OamAutoCapUnknown")]
    OamAutoCapUnknown = 0x2,

    /// <summary>
    /// 10BASE-T capability
    /// </summary>
    [CommentAttribute("OamAutoCap10T")]
    OamAutoCap10T = 0xE,

    /// <summary>
    /// 10BASE-T full-duplex capability
    /// </summary>
    [CommentAttribute("OamAutoCap10TFD")]
    OamAutoCap10TFD = 0x8E,

    /// <summary>
    /// 100BASE-T4 capability
    /// </summary>
    [CommentAttribute("OamAutoCap100T4")]
    OamAutoCap100T4 = 0x17,

    /// <summary>
    /// 100BASE-TX  capability
    /// </summary>
    [CommentAttribute("OamAutoCap100TX")]
    OamAutoCap100TX = 0x19,

    /// <summary>
    /// 100BASE-TX full-duplex capability
    /// </summary>
    [CommentAttribute("OamAutoCap100TXFD")]
    OamAutoCap100TXFD = 0xFC,

    /// <summary>
    /// Pause for full duplex
    /// </summary>
    [CommentAttribute("OamAutoCapFdxPause")]
    OamAutoCapFdxPause = 0x138,

    /// <summary>
    /// Pause for full  duplex (asymmetric always)
    /// </summary>
    [CommentAttribute("OamAutoCapFdxAPause")]
    OamAutoCapFdxAPause = 0x139,

    /// <summary>
    /// Pause for full duplex (symmetric always)
    /// </summary>
    [CommentAttribute("OamAutoCapFdxSPause")]
    OamAutoCapFdxSPause = 0x13A,

    /// <summary>
    /// Pause for full duplex (asymmetric and symmetric always)
    /// </summary>
    [CommentAttribute("OamAutoCapFdxBPause")]
    OamAutoCapFdxBPause = 0x13B,

    /// <summary>
    /// 100BASE-T2 capability
    /// </summary>
    [CommentAttribute("OamAutoCap100T2")]
    OamAutoCap100T2 = 0x20,

    /// <summary>
    /// 100BASE-T2 full-duplex capability
    /// </summary>
    [CommentAttribute("OamAutoCap100T2FD")]
    OamAutoCap100T2FD = 0x142,

    /// <summary>
    /// 1000BASE-X capability
    /// </summary>
    [CommentAttribute("OamAutoCap1000X")]
    OamAutoCap1000X = 0x24,

    /// <summary>
    /// 1000BASE-T  capability
    /// </summary>
    [CommentAttribute("OamAutoCap1000XFD")]
    OamAutoCap1000XFD = 0x16A,

    /// <summary>
    /// 1000BASE-T capability
    /// </summary>
    [CommentAttribute("OamAutoCap1000T")]
    OamAutoCap1000T = 0x28,

    /// <summary>
    /// 1000BASE-T full-duplex capability
    /// </summary>
    [CommentAttribute("OamAutoCap1000TFD")]
    OamAutoCap1000TFD = 0x192,

    /// <summary>
    /// Remote fault 1
    /// </summary>
    [CommentAttribute("OamAutoCapRemFault1")]
    OamAutoCapRemFault1 = 0x25,

    /// <summary>
    /// Remote fault 2
    /// </summary>
    [CommentAttribute("OamAutoCapRemFault2")]
    OamAutoCapRemFault2 = 0x174,

    /// <summary>
    /// ISO ethernet
    /// </summary>
    [CommentAttribute("OamAutoCapIsoEthernet")]
    OamAutoCapIsoEthernet = 0x1F5D
}
