using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// OLT rule action for 'ClearCos'
    /// </summary>
    [Comment("OLT rule action for 'ClearCos'")]
    [TkOltRuleActionClassifier(TkOltRuleCmd.ClearCos)]
    public class TkOltRuleActionClearCos : TkOltRuleAction
    {
        /// <summary>
        /// VLAN layer bitmap (Bit [0] indicates outermost VLAN, Bit [1] the
        /// next-to-outermost and so on).
        /// </summary>
        [DisplayInfo(DisplayModeInfo.AsHex)]
        [MessageField(PackAttributes.NoRequestDefaultToZero)]
        [Comment("VLAN layer bitmap (Bit [0] indicates outermost VLAN, Bit [1] the next-to-outermost and so on)")]
        public byte vlanLayerBitmap;
    }

} // Namespace VelvaLin.Classification.
