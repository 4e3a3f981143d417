/*
 * One-byte Onu protection types; zero is NotSupported.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoOnuProtectionType : byte
    {
        NotSupported = 0,
        TypeC = 1,
        TypeD = 2,
    }
}
