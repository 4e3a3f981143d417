/*
 * Byte codes 0 to 3 for MDI mode; these are plain values, not flags.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    public enum MdiMode : byte
    {
        None = 0x00,
        Auto = 0x01,
        Manual = 0x02,
        Crossover = 0x03
    }
}
