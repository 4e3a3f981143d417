using System;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// OLT rule action for 'CopyCos'
    /// </summary>
    [Comment("OLT rule action for 'CopyCos'")]
    [TkOltRuleActionClassifier(TkOltRuleCmd.CopyCos)]
    public class TkOltRuleActionCopyCos : TkOltRuleAction
    {
        /// <summary>
        /// VLAN layer bitmap (Bit [0] indicates outermost VLAN,
        /// Bit [1] the next-to-outermost and so on).
        /// </summary>
        [DisplayInfo(DisplayModeInfo.AsHex)]
        [MessageField(PackAttributes.NoRequestDefaultToZero)]
        [Comment("VLAN layer bitmap (Bit [0] indicates outermost VLAN, Bit [1] the next-to-outermost and so on)")]
        public byte vlanLayerBitmap;

        /// <summary>
        /// VLAN ID.
        /// </summary>
        [MessageField(PackAttributes.NoRequestDefaultToZero)]
        [Comment("VLAN ID")]
        public UInt16 vid;
    }

} // Namespace VelvaLin.Classification.
