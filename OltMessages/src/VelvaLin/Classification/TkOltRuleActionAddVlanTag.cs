using System;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// OLT rule action for 'AddVlanTag'
    /// </summary>
    [Comment("OLT rule action for 'AddVlanTag'")]
    [TkOltRuleActionClassifier(TkOltRuleCmd.AddVlanTag)]
    public class TkOltRuleActionAddVlanTag : TkOltRuleAction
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
        /// Read only when at least 4 bytes of action data remain after the bitmap, so a 1-byte
        /// action info stops here. With 5 bytes, 1 goes to the bitmap, 2 to the EtherType and 2 to
        /// the VID.
        /// </summary>
        [DisplayInfo(DisplayModeInfo.AsHex)]
        [MessageContinueOnlyIfDataLeft(4)]
        [MessageField(PackAttributes.NoRequestDefaultToZero)]
        [Comment("VLAN EtherType to use (only present if length is 5)")]
        public UInt16 vlanEtherType;

        /// <summary>
        /// Read only when 2 more bytes remain, so the EtherType and VID are present together or not
        /// at all.
        /// </summary>
        [MessageContinueOnlyIfDataLeft(2)]
        [MessageField(PackAttributes.NoRequestDefaultToZero)]
        [Comment("VLAN ID (only present if length is 5)")]
        public UInt16 vid;
    }

} // Namespace VelvaLin.Classification.
