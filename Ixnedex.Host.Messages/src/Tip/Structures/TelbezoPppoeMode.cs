/*
 * Implicit values: Auto is 0, the default, Chap 1 and Pap 2.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum TelbezoPppoeMode : byte
    {
        Auto,
        Chap,
        Pap
    }
}
