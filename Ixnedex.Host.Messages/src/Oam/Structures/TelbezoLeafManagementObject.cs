/*
 * Sixteen-bit leaf codes for management objects, numbered 1 to 4.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoLeafManagementObject : ushort
    {
        Port = 0x01,
        Card = 0x02,
        Llid = 0x03,
        PonIF = 0x04,
    }
}
