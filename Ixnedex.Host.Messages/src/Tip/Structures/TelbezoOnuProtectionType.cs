/*
 * Implicit values: NotSupported is 0, TypeC 1 and TypeD 2.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum TelbezoOnuProtectionType : byte
    {
        NotSupported,
        TypeC,
        TypeD
    }
}
