
/*
 * Byte code for an old-style GPIO pin direction; bytes other than 0 and 1 have no name.
 */
namespace VelvaLin.OltLowLevel
{
    [Comment( "Old-style GPIO direction" )]
    public enum TkOltLegacyGpioDir : byte
    {
        [Comment("Input pin")]
        Input = 0,

        [Comment("Output pin")]
        Output = 1,
    }
}
