/*
 * Byte result codes for ONU authentication: 0 for success and 1 to 3 for distinct failures.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    public enum TelbezoOnuAuthenticationResultCode : byte
    {
        Success = 0x00,
        LoidDoesNotExist = 0x01,
        WrongPassword = 0x02,
        LoidConflict = 0x03
    }
}
