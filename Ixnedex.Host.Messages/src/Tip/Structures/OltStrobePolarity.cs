/*
 * Implicit values: ActiveHigh is 0, the default, and ActiveLow is 1.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum OltStrobePolarity : byte
    {
        ActiveHigh,
        ActiveLow
    }
}
