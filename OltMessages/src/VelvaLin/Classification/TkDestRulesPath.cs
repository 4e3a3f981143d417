using System;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// A class wrapper for binary <c>DEST_PATH_RULES</c> message messages.
    /// </summary>
    [Comment("A single path to set destination rules on")]
    public class TkDestRulesPath
      : TkAutoConstruct
    {
      /// <summary>
      /// Path offset within the link's list of paths.
      /// </summary>
      [MessageField(PackAttributes.RepeatIndefinitely)]
      [Comment("Path offset within the link's list of paths")]
      public UInt16 pathOffset;

      /// <summary>
      /// Downstream classification rules.
      /// </summary>
      [MessageField(PackAttributes.RepeatIndefinitely)]
      [TkMaxLength(64)]
      [Comment("Downstream classification rules")]
      public readonly TkCountListU8<TkOltRuleEntry> downRules;

      /// <summary>
      /// Upstream classification rules.
      /// </summary>
      [MessageField(PackAttributes.RepeatIndefinitely)]
      [TkMaxLength(64)]
      [Comment("Upstream classification rules")]
      public readonly TkCountListU8<TkOltRuleEntry> upRules;
  }

} // Namespace VelvaLin.Classification.
