/*
 * 16-bit group ids numbered 0x0A to 0x1E without gaps. The per-counter enums in this namespace,
 * such as StatEponLifRx for EponLifRx, reuse the same small ids, so a counter value is read
 * together with its group.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum StatGroup : ushort
    {
        EponLifRx = 0x0A,
        EponLifTx = 0x0B,
        EponMacRx = 0x0C,
        EponMacTx = 0x0D,
        NniRx = 0x0E,
        NniTx = 0x0F,
        LinkRx = 0x10,
        LinkTx = 0x11,
        UniRx = 0x12,
        UniTx = 0x13,
        OnuEponRx = 0x14,
        OnuEponTx = 0x15,
        OnuLinkRx = 0x16,
        OnuLinkTx = 0x17,
        OnuQueue = 0x18,
        OltQueue = 0x19,
        IgmpGlobal = 0x1A,
        IgmpDomain = 0x1B,
        Dos = 0x1C,
        AppCapture = 0x1D,
        LueUser = 0x1E,
    }
}
