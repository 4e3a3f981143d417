/*
 * Thirty-two-bit Iad operation codes, numbered 0 to 2.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoIadOperation : uint
    {
        ReRegister = 0u,
        Logout = 1u,
        Reset = 2u,
    }
}
