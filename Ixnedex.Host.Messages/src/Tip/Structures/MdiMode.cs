/*
 * One-byte MDI setting from 0 to 3; the default of 0 is None.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum MdiMode : byte
    {
        None = 0,
        Auto = 1,
        Manual = 2,
        Crossover = 3
    }
}
