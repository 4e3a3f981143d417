/*
 * One-byte H248 heartbeat modes, where zero is Close.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoH248HeartbeatMode : byte
    {
        Close = 0,
        H248Telbezo = 1,
    }
}
