/*
 * One-byte T38 modes; zero is Passthrough.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoVoiceT38Mode : byte
    {
        Passthrough = 0,
        T38Mode = 1,
    }
}
