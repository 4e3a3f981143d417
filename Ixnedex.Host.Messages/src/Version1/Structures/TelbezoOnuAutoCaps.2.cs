/*
 * 16-bit auto-negotiation capability codes. The values are neither sequential nor bits; each is a
 * fixed code, so store and compare them exactly rather than derive or combine them, e.g.
 * OamAutoCap1000T is 40 and OamAutoCap1000TFD is 402.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    public enum TelbezoOnuAutoCaps : ushort
    {
        OamAutoCapGlobal = 0,
        OamAutoCapOther = 1,
        OamAutoCapUnknown = 2,
        OamAutoCap10T = 14,
        OamAutoCap100T4 = 23,
        OamAutoCap100TX = 25,
        OamAutoCap100T2 = 32,
        OamAutoCap1000X = 36,
        OamAutoCapRemFault1 = 37,
        OamAutoCap1000T = 40,
        OamAutoCap10TFD = 142,
        OamAutoCap100TXFD = 252,
        OamAutoCapFdxPause = 312,
        OamAutoCapFdxAPause = 313,
        OamAutoCapFdxSPause = 314,
        OamAutoCapFdxBPause = 315,
        OamAutoCap100T2FD = 322,
        OamAutoCap1000XFD = 362,
        OamAutoCapRemFault2 = 372,
        OamAutoCap1000TFD = 402,
        OamAutoCapIsoEthernet = 8029
    }
}
