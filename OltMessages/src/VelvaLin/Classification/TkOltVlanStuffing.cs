using System;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// A class representing an <c>OLT_VLAN_STUFFING</c> message.
    /// </summary>
    [Comment("Manage OLT VLAN stuffing")]
    [TkMessageClassifier(356, MessageTypes.Request | MessageTypes.Acknowledgment)]
    [TkMessageClassifier(357, MessageTypes.Reply)]
    public class TkOltVlanStuffing
      : TkMessage
    {
      /// <summary>
      /// OLT EPON port to control.
      /// </summary>
      [MessageField(PackAttributes.AlwaysPresent)]
      [Comment("OLT EPON port to control")]
      public TkPortLabel port;

      /// <summary>
      /// Stuff tags.
      /// </summary>
      [MessageField(PackAttributes.NoRequestDefaultToZero)]
      [Comment("Stuff tags")]
      public bool stuffTags;

      /// <summary>
      /// Set to 0.
      /// </summary>
      [MessageField(PackAttributes.NoRequestDefaultToZero)]
      [Comment("Set to 0")]
      public UInt16 reserved;
  }

} // Namespace VelvaLin.Classification.
