using System.Runtime.ConstrainedExecution;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// A class representing an <c>OLT_RULE_GLOBAL</c> message.
    /// </summary>
    [Comment("Manage OLT rules per port/link")]
    [TkMessageClassifier(399, MessageTypes.Request | MessageTypes.Acknowledgment)]
    [TkMessageClassifier(400, MessageTypes.Confirmation)]
    [TkMessageClassifier(401, MessageTypes.Response)]
    public class TkOltGlobalRules
            : TkMessage
    {
    /// <summary>
    /// OLT port/OLT link to which the rules apply.
    /// </summary>
    [MessageField(PackAttributes.AlwaysPresent)]
      [Comment("OLT port/OLT link to which the rules apply")]
      public TkTaggedLabelBase target;

    /// <summary>
    /// Rule parameters body.
    /// </summary>
    [MessageField(PackAttributes.NoRequestDefaultToZero)]
      [Comment("Rule parameters body")]
      public TkOltGlobalRuleParams param;
    }

} // Namespace VelvaLin.Classification.
