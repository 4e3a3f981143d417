/*
 * One-byte fax/modem control modes; zero is Negotiation.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoVoiceFaxModemControlMode : byte
    {
        Negotiation = 0,
        AutoBvd = 1,
    }
}
