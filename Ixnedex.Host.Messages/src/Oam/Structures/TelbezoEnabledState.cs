/*
 * Thirty-two-bit enabled state codes; zero has no name, Disabled is 1 and Enabled is 2.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoEnabledState : uint
    {
        Disabled = 0x1u,
        Enabled = 0x2u,
    }
}
