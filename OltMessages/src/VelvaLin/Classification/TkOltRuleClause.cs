using System;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// A class representing an <c>OLT_RULE_CLAUSE</c> message.
    /// </summary>
    [Comment("OLT single rule clause")]
  public class TkOltRuleClause
      : TkAutoConstruct
    {
    /// <summary>
    /// OLT field selector
    /// </summary>
    [MessageField(PackAttributes.RepeatIndefinitely)]
    [Comment("OLT field selector")]
    public TkOltFieldSelect fieldSelect;

    /// <summary>
    /// Number of bits to mask off the left of the value.
    /// </summary>
    [MessageField(PackAttributes.RepeatIndefinitely)]
      [Comment("Number of bits to mask off the left of the value")]
      public byte leftMask;

    /// <summary>
    /// Number of bits to mask off the right of the value.
    /// </summary>
    [MessageField(PackAttributes.RepeatIndefinitely)]
      [Comment("Number of bits to mask off the right of the value")]
      public byte rightMask;

    /// <summary>
    /// OLT lookup value to match.
    /// </summary>
    [DisplayInfo(DisplayModeInfo.AsHex)]
    [MessageField(PackAttributes.RepeatIndefinitely)]
      [Comment("OLT lookup value to match")]
      public UInt64 lookupValue;

    /// <summary>
    /// Operator to use.
    /// </summary>
    [MessageField(PackAttributes.RepeatIndefinitely)]
      [Comment("Operator to use")]
      public TkOltRuleOp op;
    }

} // Namespace VelvaLin.Classification.
