/*
 * 16-bit option where 0x00 is Respond and 0x02 is DoNotRespond; 0x01 has no member.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum OltMessageOptionResponse : ushort
    {
        Respond = 0x00,
        DoNotRespond = 0x02,
    }
}
