/*
 * One-byte extension-set kind from 0 to 4; zero is Unused.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum OamExtensionSetType : byte
    {
        Unused = 0,
        Ixnedex = 1,
        Telbezo = 2,
        Velbenex = 3,
        Kt = 4,
    }
}
