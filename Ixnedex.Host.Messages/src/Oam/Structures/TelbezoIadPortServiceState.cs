/*
 * Thirty-two-bit Iad port service states, numbered 0 to 3 with Normal as 3.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoIadPortServiceState : uint
    {
        EndLocal = 0u,
        EndRemote = 1u,
        EndAuto = 2u,
        Normal = 3u,
    }
}
