using AutoPacker;
using MeldeRo;

namespace VelvaLin.OltLowLevel
{
    ///<summary>
    /// Message used for reading and writing the OLT scratch pad register
    ///</summary> 
    [TkMessageClassifier(77, MessageTypes.HostAndOltRequest | MessageTypes.Unsolicited)]
    [TkMessageClassifier(78, MessageTypes.OltResponse)]
    [Comment("OLT scratchpad read/write")]
    public class TkOltScratchpad : TkMessage
    {
        /// <summary>
        /// Always exactly 512 bytes on the wire; a shorter list is not allowed by the fixed-length
        /// rule.
        /// </summary>
        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), Comment("Value")]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        [TkFixedLength(512)]
        public readonly TkFixedList<byte> val;
    }   // TkOltScratchpad
}
