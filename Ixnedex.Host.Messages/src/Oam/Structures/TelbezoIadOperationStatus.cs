/*
 * Thirty-two-bit Iad operation status codes, numbered 0 to 4 without gaps.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoIadOperationStatus : uint
    {
        Registering = 0u,
        RegSuccessful = 1u,
        IadFault = 2u,
        Logout = 3u,
        IadRestarting = 4u,
    }
}
