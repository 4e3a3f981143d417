/*
 * Thirty-two-bit Iad port status codes, numbered in sequence without gaps from Registring at 0 to
 * NotActivated at 10.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoIadPortStatus : uint
    {
        Registring = 0u,
        Idle = 1u,
        Pickup = 2u,
        Dialing = 3u,
        Ringing = 4u,
        Ringback = 5u,
        Connecting = 6u,
        Connected = 7u,
        ReleasingConnection = 8u,
        RegistrationFailure = 9u,
        NotActivated = 10u,
    }
}
