using System;
using System.Runtime.ConstrainedExecution;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// A class representing a <c>UNICAST_DOMAIN_RULES</c> message.
    /// </summary>
    [Comment("Manage global rules per domain")]
    [TkMessageClassifier(402, MessageTypes.Request | MessageTypes.Acknowledgment)]
    [TkMessageClassifier(403, MessageTypes.Confirmation)]
    [TkMessageClassifier(404, MessageTypes.Response)]
  public class TkDomainRules
      : TkMessage
  {
    /// <summary>
    /// Domain ID to manage.
    /// </summary>
    [MessageField(PackAttributes.AlwaysPresent)]
      [Comment("Domain ID to manage")]
      public UInt16 domainId;

    /// <summary>
    /// Global flags.
    /// </summary>
    [MessageField(PackAttributes.NoRequestDefaultToZero)]
      [Comment("Global flags")]
      public TkOltGlobalRulesFlags flags;

    /// <summary>
    /// Downstream domain filter rules.
    /// </summary>
    [MessageField(PackAttributes.NoRequestDefaultToZero)]
      [TkMaxLength(16)]
      [Comment("Downstream domain filter rules")]
      public readonly TkCountListU8<TkOltRuleEntry> downstreamRules;

    /// <summary>
    /// Upstream domain filter rules.
    /// </summary>
    [MessageField(PackAttributes.NoRequestDefaultToZero)]
      [TkMaxLength(16)]
      [Comment("Upstream domain filter rules")]
      public readonly TkCountListU8<TkOltRuleEntry> upstreamRules;

    /// <summary>
    /// Multicast link rules.
    /// </summary>
    [MessageField(PackAttributes.NoRequestDefaultToZero)]
      [TkMaxLength(4)]
      [Comment("Multicast link rules")]
      public TkCountListU8<
        TkDomainRulesMulticastLink> multicastLinks;
  }

} // Namespace VelvaLin.Classification.
