using System;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// A class wrapper for binary <c>OLT_LINK_RULES</c> message messages.
    /// </summary>
    [Comment("A single link to set destination rules on")]
    public class TkDestRulesLink
      : TkAutoConstruct
    {
      /// <summary>
      /// Link offset within the destinations's list of links.
      /// </summary>
      [MessageField(PackAttributes.RepeatIndefinitely)]
      [Comment("Link offset within the destinations's list of links")]
      public UInt16 linkOffset;

      /// <summary>
      /// Paths and rules within this link.
      /// </summary>
      [MessageField(PackAttributes.RepeatIndefinitely)]
      [TkMaxLength(8)]
      [Comment("Paths and rules within this link")]
      public readonly TkCountListU8<TkDestRulesPath> paths;
  }

} // Namespace VelvaLin.Classification.
