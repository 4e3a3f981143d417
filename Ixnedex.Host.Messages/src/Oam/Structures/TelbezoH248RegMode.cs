/*
 * One-byte H248 reg modes, numbered 0 to 2.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoH248RegMode : byte
    {
        IPAddress = 0,
        Domain = 1,
        Device = 2,
    }
}
