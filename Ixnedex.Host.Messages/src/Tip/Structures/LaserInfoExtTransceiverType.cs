/*
 * Sequential one-byte code from 0 to 7, not a mask, so values are compared for equality rather
 * than bit-tested.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum LaserInfoExtTransceiverType : byte
    {
        NotSpecified = 0x00,
        ModDef1 = 0x01,
        ModDef2 = 0x02,
        ModDef3 = 0x03,
        TwoWireOnly = 0x04,
        ModDef5 = 0x05,
        ModDef6 = 0x06,
        ModDef7 = 0x07,
    }
}
