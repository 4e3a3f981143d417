/*
 * Thirty-two-bit activation codes; zero has no name, Deactivate is 1 and Activate is 2.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoActivation : uint
    {
        Deactivate = 0x1u,
        Activate = 0x2u,
    }
}
