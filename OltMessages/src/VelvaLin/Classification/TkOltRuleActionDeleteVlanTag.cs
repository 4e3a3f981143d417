using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// OLT rule action for 'DeleteVlanTag'
    /// </summary>
    [Comment("OLT rule action for 'DeleteVlanTag'")]
    [TkOltRuleActionClassifier(TkOltRuleCmd.DeleteVlanTag)]
    public class TkOltRuleActionDeleteVlanTag : TkOltRuleAction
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
