/*
 * One-byte RtpTid modes; zero is Alignment.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoRtpTidMode : byte
    {
        Alignment = 0,
        NonAlignment = 1,
    }
}
