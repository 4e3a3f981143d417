/*
 * Byte codes starting at 1; 0 has no member, so a zero byte is an unnamed value.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    public enum TelbezoOnuFecModeType : byte
    {
        Unknown = 0x01,
        SupportedOrEnable = 0x02,
        UnsupportedOrDisable = 0x03
    }
}
