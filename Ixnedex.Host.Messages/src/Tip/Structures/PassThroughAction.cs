/*
 * Two-bit codes: bit 0 set means forward and clear means drop, while bit 1 picks software over
 * hardware.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum PassThroughAction : byte
    {
        DropHardware = 0x00,
        ForwardHardware = 0x01,
        DropSoftware = 0x02,
        ForwardSoftware = 0x03
    }
}
