/*
 * 16-bit object type numbered 1 to 4, with Onu at 0xFFFF.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum TelbezoOnuObjectType : ushort
    {
        Port = 0x0001,
        Card = 0x0002,
        Llid = 0x0003,
        PonIf = 0x0004,
        Onu = 0xFFFF
    }
}
