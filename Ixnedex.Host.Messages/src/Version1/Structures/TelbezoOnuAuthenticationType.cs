/*
 * Byte codes for the authentication type: LoidPassword at 1 and Nak at 2.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    public enum TelbezoOnuAuthenticationType : byte
    {
        LoidPassword = 0x01,
        Nak = 0x02
    }
}
