/*
 * Byte code for an I2C operation: 1 writes to the bus and 2 reads; 0 has no name.
 */
using System.Linq;


namespace VelvaLin.OltLowLevel
{
    [Comment("Possible types of action for I2C operations")]
    public enum TkOltI2CActionType : byte
    {
        [Comment("Write to the I2C bus")]
        Write = 1,

        [Comment("Read from the I2C bus")]
        Read = 2,
    }
}
