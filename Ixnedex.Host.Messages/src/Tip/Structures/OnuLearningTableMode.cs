/*
 * Implicit values: Overflow is 0, the default, and Overwrite is 1.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum OnuLearningTableMode : byte
    {
        Overflow,
        Overwrite,
    }
}
