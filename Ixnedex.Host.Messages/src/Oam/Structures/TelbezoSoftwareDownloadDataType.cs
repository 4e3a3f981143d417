/*
 * One-byte software download data types, numbered 1 to 3.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoSoftwareDownloadDataType : byte
    {
        Tftp = 1,
        DataChecking = 2,
        SWMirroring = 3,
    }
}
