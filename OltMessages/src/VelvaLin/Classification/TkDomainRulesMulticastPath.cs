using System;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// A class wrapper for binary <c>OLT_MULTICAST_PATH_RULES</c> message messages.
    /// </summary>
    [Comment("A single multicast path to set rules on")]
    public class TkDomainRulesMulticastPath
      : TkAutoConstruct
    {
      /// <summary>
      /// Path offset within the link's list of multicast paths.
      /// </summary>
      [MessageField(PackAttributes.RepeatIndefinitely)]
      [Comment("Path offset within the link's list of multicast paths")]
      public UInt16 pathOffset;

      /// <summary>
      /// Downstream classification rules.
      /// </summary>
      [MessageField(PackAttributes.RepeatIndefinitely)]
      [TkMaxLength(8)]
      [Comment("Downstream classification rules")]
      public readonly TkCountListU8<TkOltRuleEntry> rules;
    }

} // Namespace VelvaLin.Classification.
