/*
 * One-byte I2C action where 1 is Write, 2 is Read and 0 is Unknown.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{    
    public enum OltI2CActionType : byte
    {
        Unknown = 0,
        Write = 1,
        Read = 2
    }
}
