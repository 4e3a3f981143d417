/*
 * Byte status codes for a TFTP session: 0 and 1 mark progress, 2 marks success, and 0x03 to 0x05
 * are distinct errors.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum TftpSessionStatusCode : byte
    {
        Allocated = 0x00,
        Transferring = 0x01,
        CompletedSuccess = 0x02,
        ErrorInTransfer = 0x03,
        ErrorUnknownEntity = 0x04,
        ErrorInTransferAborted = 0x05,
    }
}
