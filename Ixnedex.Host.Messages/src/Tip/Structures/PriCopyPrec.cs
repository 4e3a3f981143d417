/*
 * Byte codes 0 to 3 choosing A, B, or one of them taking precedence over the other.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum PriCopyPrec : byte
    {
        A = 0x00,
        B = 0x01,
        AoverB = 0x02,
        BoverA = 0x03
    }
}
