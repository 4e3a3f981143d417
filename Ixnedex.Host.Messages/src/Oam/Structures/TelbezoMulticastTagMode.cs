/*
 * One-byte multicast tag modes from 0 to 2, with zero as DoNotStrip.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoMulticastTagMode : byte
    {
        DoNotStrip = 0,
        StripDataQuery = 1,
        StripDataQueryIptv = 2,
    }
}
