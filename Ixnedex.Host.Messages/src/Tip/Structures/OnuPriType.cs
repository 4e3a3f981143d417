/*
 * One-byte priority source from 0 to 2; the default of 0 is Cos.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum OnuPriType : byte
    {
        Cos = 0,
        Tos = 1,
        DiffServ = 2
    }
}
