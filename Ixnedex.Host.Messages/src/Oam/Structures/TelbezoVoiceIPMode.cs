/*
 * One-byte voice address modes: static, DHCP or PPPoE, numbered 0 to 2.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoVoiceIPMode : byte
    {
        StaticIP = 0,
        Dhcp = 1,
        Pppoe = 2,
    }
}
