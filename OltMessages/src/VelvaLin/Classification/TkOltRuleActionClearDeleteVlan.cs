using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// OLT rule action for 'ClearDeleteVlan'
    /// </summary>
    [Comment("OLT rule action for 'ClearDeleteVlan'")]
    [TkOltRuleActionClassifier(TkOltRuleCmd.ClearDeleteVlan)]
    public class TkOltRuleActionClearDeleteVlan : TkOltRuleAction
    {
        /// <summary>
        /// VLAN layer bitmap (Bit [0] indicates outermost VLAN, Bit [1] the
        /// next-to-outermost and so on).
        /// </summary>
        [MessageField(PackAttributes.NoRequestDefaultToZero)]
        [Comment("VLAN layer bitmap (Bit [0] indicates outermost VLAN, Bit [1] the next-to-outermost and so on)")]
        public byte vlanLayerBitmap;
    }

} // Namespace VelvaLin.Classification.
