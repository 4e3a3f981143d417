/*
 * One-byte TFTP opcodes numbered 2 to 11 without gaps; from 6 on, each request code is followed by
 * its response code.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoTftpOpCode : byte
    {
        WriteRequest = 2,
        Data = 3,
        Ack = 4,
        Error = 5,
        EndDownloadRequest = 6,
        EndDownloadResponse = 7,
        ActivateImageRequest = 8,
        ActivateImageResponse = 9,
        CommitImageRequest = 10,
        CommitImageResponse = 11,
    }
}
