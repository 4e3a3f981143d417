/*
 * One-byte port state from 0 to 6; zero is Invalid, so an unset field reads as invalid.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum OnuRstpPortState : byte
    {
        Invalid = 0,
        Disabled = 1,
        Blocking = 2,
        Listening = 3,
        Learning = 4,
        Forwarding = 5,
        Broken = 6
    }
}
