using System;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// A class wrapper for binary <c>OLT_MULTICAST_LINK_RULES</c> message messages.
    /// </summary>
    [Comment("A single multicast link to set rules on")]
    public class TkDomainRulesMulticastLink
    : TkAutoConstruct
    {
      /// <summary>
      /// Link offset within the domain's list of multicast links.
      /// </summary>
      [MessageField(PackAttributes.RepeatIndefinitely)]
      [Comment("Link offset within the domain's list of multicast links")]
      public UInt16 linkOffset;

    /// <summary>
    /// Flooding paths and rules.
    /// </summary>
    [MessageField(PackAttributes.RepeatIndefinitely)]
      [TkMaxLength(4)]
      [Comment("Flooding paths and rules")]
      public readonly TkCountListU8<TkDomainRulesMulticastPath> floodingPaths;
    
    /// <summary>
    /// Reserved -- set to 0.
    /// </summary>
    [MessageField(PackAttributes.RepeatIndefinitely)]
      [Comment("Reserved -- set to 0")]
      public byte reserved;
  }

} // Namespace VelvaLin.Classification.
