/*
 * Sixteen-bit leaf codes for old management objects; only Port is defined.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoLeafOldManagementObject : ushort
    {
        Port = 0x01,
    }
}
