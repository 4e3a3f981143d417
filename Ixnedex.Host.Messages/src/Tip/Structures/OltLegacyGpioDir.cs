/*
 * One-byte GPIO direction where 0 is Input and 1 is Output.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum OltLegacyGpioDir : byte
    {
        Input = 0x00,
        Output = 0x01
    }
}
