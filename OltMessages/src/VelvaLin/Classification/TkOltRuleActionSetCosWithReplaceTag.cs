using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// OLT rule action for 'SetCosWithReplaceTag'
    /// </summary>
    [TkOltRuleActionClassifier(TkOltRuleCmd.SetCosWithReplaceTag)]
    [Comment("OLT rule action for 'SetCosWithReplaceTag'")]
    public class TkOltRuleActionSetCosWithReplaceTag : TkOltRuleAction
    {
        /// <summary>
        /// VLAN layer bitmap (Bit [0] indicates outermost VLAN, Bit [1] the
        /// next-to-outermost and so on).
        /// </summary>
        [DisplayInfo(DisplayModeInfo.AsHex)]
        [MessageField(PackAttributes.NoRequestDefaultToZero)]
        [Comment("VLAN layer bitmap (Bit [0] indicates outermost VLAN, Bit [1] the next-to-outermost and so on)")]
        public byte vlanLayerBitmap;

        /// <summary>
        /// COS
        /// </summary>
        [MessageField(PackAttributes.NoRequestDefaultToZero)]
        [Comment("COS")]
        public byte cos;
    }

} // Namespace VelvaLin.Classification.
