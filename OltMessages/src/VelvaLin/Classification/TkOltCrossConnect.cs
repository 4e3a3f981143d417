using System.Runtime.ConstrainedExecution;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
  /// <summary>
  /// A class representing an <c>OLT_CROSS_LINK</c> message.
  /// </summary>
  [Comment("Add delete cross connect")]
  [TkMessageClassifier(28, MessageTypes.Confirmation)]
  [TkMessageClassifier(29, MessageTypes.Response)]
  [TkMessageClassifier(63, MessageTypes.Request | MessageTypes.Acknowledgment)]
   public class TkOltCrossConnect
    : TkMessage
  {
    /// <summary>
    /// Link to connect to another link.
    /// </summary>
    [MessageField(PackAttributes.AlwaysPresent)]
      [Comment("Link to connect to another link")]
      public TkMacAddr targetLink;

    /// <summary>
    /// Other side of the connection.
    /// </summary>
    [MessageField(PackAttributes.NoRequestDefaultToZero)]
      [Comment("Other side of the connection")]
      public TkMacAddr crossConnected;
    }

} // Namespace VelvaLin.Classification.
