/*
 * Implicit values: Forward802dot1d is 0, the default, and MacAddrControl is 1.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum OnuForwardMode : byte
    {
        Forward802dot1d,
        MacAddrControl,
    }
}
