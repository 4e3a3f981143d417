using System;
using System.Runtime.ConstrainedExecution;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// A class representing a <c>UNICAST_DESTINATION_RULES</c> message.
    /// </summary>
    [Comment("Manage rules per destination")]
    [TkMessageClassifier(516, MessageTypes.Request | MessageTypes.Acknowledgment)]
    [TkMessageClassifier(517, MessageTypes.Confirmation)]
    [TkMessageClassifier(518, MessageTypes.Response)]
    public class TkDestinationRules
      : TkMessage
  {
    /// <summary>
    /// Destination ID to manage.
    /// </summary>
    [MessageField(PackAttributes.AlwaysPresent)]
      [Comment("Destination ID to manage")]
      public UInt16 destID;

    /// <summary>
    /// Global flags.
    /// </summary>
    [MessageField(PackAttributes.NoRequestDefaultToZero)]
      [Comment("Global flags")]
      public TkOltGlobalRulesFlags flags;

    /// <summary>
    /// Destination link rules.
    /// </summary>
    [MessageField(PackAttributes.NoRequestDefaultToZero)]
      [Comment("Destination link rules")]
      public TkCountListU8<TkDestRulesLink> links;
  }

} // Namespace VelvaLin.Classification.
