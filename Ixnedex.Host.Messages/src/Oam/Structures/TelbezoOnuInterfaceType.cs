/*
 * Thirty-two-bit Onu interface types, numbered 0 to 8 without gaps.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoOnuInterfaceType : uint
    {
        GE = 0,
        FE = 1,
        Voip = 2,
        Tdm = 3,
        Adsl2Plus = 4,
        Vdsl2 = 5,
        Wlan = 6,
        Usb = 7,
        CatvRF = 8,
    }
}
