using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// OLT rule action for 'SetCos'
    /// </summary>
    [Comment("OLT rule action for 'SetCos'")]
    [TkOltRuleActionClassifier(TkOltRuleCmd.SetCos)]
    public class TkOltRuleActionSetCos : TkOltRuleAction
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
