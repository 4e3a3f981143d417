/*
 * One-byte opcodes: 1 to 6 in sequence, then Churning at 9 and Dba at 0xa; 7 and 8 have no name.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoOpCode : byte
    {
        GetRequest = 1,
        GetResponse = 2,
        SetRequest = 3,
        SetResponse = 4,
        OnuAuthentication = 5,
        SoftwareDownload = 6,
        Churning = 9,
        Dba = 0xa,
    }
}
