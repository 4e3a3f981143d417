/*
 * One-byte Onu authentication codes numbered 1 to 4; zero has no name.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoOnuAuthCode : byte
    {
        AuthRequest = 1,
        AuthResponse = 2,
        AuthSuccess = 3,
        AuthFailure = 4
    }
}
