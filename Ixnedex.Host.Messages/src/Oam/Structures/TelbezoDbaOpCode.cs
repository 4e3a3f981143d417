/*
 * One-byte Dba opcodes; each get or set request code is followed by its response code.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoDbaOpCode : byte
    {
        GetRequest = 0,
        GetResponse = 1,
        SetRequest = 2,
        SetResponse = 3,
    }
}
