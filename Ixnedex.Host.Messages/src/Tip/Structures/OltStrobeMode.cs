/*
 * Implicit values: NormalOperation is 0, the default, and PeriodicStrobing is 1.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum OltStrobeMode : byte
    {
        NormalOperation,
        PeriodicStrobing
    }
}
