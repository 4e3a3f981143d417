/*
 * One-byte transceiver kind from 0 to 3; zero, the default, is Unknown.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum LaserInfoTransceiverType : byte
    {
        Unknown = 0,
        Gbic = 1,
        Sff = 2,
        Sfp = 3
    }
}
