/*
 * One-byte VoIP protocol choice, with H248 as 0 and Sip as 1.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoVoipProtocol : byte
    {
        H248 = 0,
        Sip = 1,
    }
}
