/*
 * One-byte port types numbered 1 to 5; zero has no name.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoPortType : byte
    {
        Ethernet = 1,
        Voip = 2,
        Adsl2Plus = 3,
        Vdsl2 = 4,
        E1 = 5,
    }
}
