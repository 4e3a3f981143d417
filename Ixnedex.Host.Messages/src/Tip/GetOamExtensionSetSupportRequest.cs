using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
namespace Ixnedex.Host.Messages.Tip {
  /// <summary>
  /// Asks a target which OAM extension sets it supports, sending up to 16 candidate sets. The reply
  /// carries the sets actually supported.
  /// </summary>
  public class GetOamExtensionSetSupportRequest : PackableNotifyBase, IMessageRequest, IMessagePart, ICloneable, IEquatable<GetOamExtensionSetSupportRequest> {
    private TaggedLabelBase target;
    private BoundedList<OamExtensionSetInfoTrimmed> requestOamSets;
    /// <summary>
    /// Default constructor.  Sets all properties to default values: "as needed" in
    /// the case of non-value stucts or lists or ValueType.Default for value structs or primitives.
    /// For persistence classes, see the Init() and Clear() functions. For lists, use
    /// Clear() to get them to their empty state.
    /// </summary>
    public GetOamExtensionSetSupportRequest() {
      // Starts with an unknown label so Target is never null and Pack can always call it.
      target = new TaggedLabelUnknown();
      // Bounds are -1 and 16. The setter below only takes lists with these same bounds.
      requestOamSets = new BoundedList<OamExtensionSetInfoTrimmed>(-1, 16);
    }
    /// <summary>
    /// Defines all fields of this message.
    /// </summary>
    public GetOamExtensionSetSupportRequest(TaggedLabelBase target, IEnumerable<OamExtensionSetInfoTrimmed> requestOamSets) : this() {
      Target = target;
      RequestOamSets.AddRange(requestOamSets);
    }
    /// <summary>
    /// Defines all fields of this message.
    /// </summary>
    public GetOamExtensionSetSupportRequest(TaggedLabelBase target, params OamExtensionSetInfoTrimmed[] requestOamSets) : this() {
      Target = target;
      RequestOamSets.AddRange(requestOamSets);
    }
    /// <summary>
    /// This field has a user-friendly name of "Target".
    /// Target on which to perform requested action. Interpretation depends upon
    /// 'target_scope' for this message in the current CPE mode of operation.
    /// </summary>
    public TaggedLabelBase Target {
      get { return target; }
      set {
        if(value == Target) return;
        if(value == null) throw new ArgumentNullException();
        target = value;
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Target"));
      }
    }
    /// <summary>
    /// This field has a user-friendly name of "Request Oam Sets".
    /// OAM Sets requested for support.
    /// </summary>
    public BoundedList<OamExtensionSetInfoTrimmed> RequestOamSets {
      get { return requestOamSets; }
      set {
        if(value == RequestOamSets) return;
        if(value == null) throw new ArgumentNullException();
        // Rejects a list with other bounds, so the size limits can't be bypassed by swapping the
        // whole list.
        if(value.MinimumEntries != requestOamSets.MinimumEntries || value.MaximumEntries != requestOamSets.MaximumEntries)
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        requestOamSets = value;
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RequestOamSets"));
      }
    }

    /// <summary>
    /// A code that uniquely identified this classes MessageType
    /// </summary>
    ushort IMessagePart.MessageID {
      get { return 435; }
    }

    /// <summary>
    /// TrySend returns failures inside the result; the matching Send overloads throw them.
    /// </summary>
    public GetOamExtensionSetSupportRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt) {
      return new GetOamExtensionSetSupportRequest.SendResult(olt.Send(this, new GetOamExtensionSetSupportResponse()));
    }
    
    public GetOamExtensionSetSupportRequest.SendResult Send(OltCommunicationLib.OltCommunication olt) {
        GetOamExtensionSetSupportRequest.SendResult result = TrySend(olt);
        result.ThrowErrorExceptions();
        return result;
    }
    
    public GetOamExtensionSetSupportRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) {
      return new GetOamExtensionSetSupportRequest.SendResult(olt.Send(this, new GetOamExtensionSetSupportResponse(), timeout));
    }
    
    public GetOamExtensionSetSupportRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) {
        GetOamExtensionSetSupportRequest.SendResult result = TrySend(olt, timeout);
        result.ThrowErrorExceptions();
        return result;
    }
    
    public GetOamExtensionSetSupportRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
      return new GetOamExtensionSetSupportRequest.SendResult(olt.Send(this, new GetOamExtensionSetSupportResponse(), timeoutMs));
    }
    
    public GetOamExtensionSetSupportRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
        GetOamExtensionSetSupportRequest.SendResult result = TrySend(olt, timeoutMs);
        result.ThrowErrorExceptions();
        return result;
    }

    /// <summary>
    /// Performs (potentially expensive) checks for equality of every value in this message.
    /// </summary>
    /// <param name="other">This message will be compared against this parameter</param>
    /// <returns>True if the message's properties are equal, false if not</returns>
    public bool Equals(GetOamExtensionSetSupportRequest other) {
      if (other == null) return false; 
      // EntriesEqual compares the entries of the set lists rather than the list references.
      return Target.Equals(other.Target) &&
      RequestOamSets.EntriesEqual(other.RequestOamSets);
    }

    /// <summary>
    /// Packs this message to a binary representation as in the TIP specification. Throws a
    /// MessagePackException if the fields in this message are incomplete or otherwise contain inappropriate values.
    /// </summary>
    /// <param name="writer">BinaryWriter that will be used to start packing this message.</param>
    public override void Pack(BinaryWriter writer) {
      Target.Pack(writer);
      // No count is written. The list simply fills the rest of the message, so it must be the last
      // field.
      for(int i = 0; i < RequestOamSets.Count; i++) {
        RequestOamSets[i].Pack(writer);
      }
    }

    /// <summary>
    /// Unpacks the information from the binary representation in the reader into this message.
    /// Throws a MessageUnpackException upon failure.
    /// </summary>
    /// <param name="reader">BinaryReader that will be used to unpack this message.</param>
    public override void Unpack(BinaryReader reader) {
      try { Target = TaggedLabelBase.StaticUnpack(reader); } catch(MessageUnpackException e) { throw new MessageUnpackException("Target", e.FailurePath); }
      try {
        RequestOamSets.Clear();
        // Reads sets until the stream ends, so the reader must be bounded to this message. A stray
        // trailing byte would fail as a partial set.
        while(reader.BaseStream.Position < reader.BaseStream.Length) {
          OamExtensionSetInfoTrimmed temp = new OamExtensionSetInfoTrimmed();
          temp.Unpack(reader);
          RequestOamSets.Add(temp);
        }
      } catch(MessageUnpackException e) { throw new MessageUnpackException("RequestOamSets", e.FailurePath); }
    }

    /// <summary>
    /// Performs static analysis to determine the exact length of this message if packed
    /// in the given state. Primarily for internal use.
    /// </summary>
    public virtual int GetByteLength() {
      int length = 0;
      length += Target.GetByteLength();
      // Each trimmed set packs to 2 bytes; for example, 3 sets plus the target give the target
      // length + 6.
      length += RequestOamSets.Count * (2);
      return length;
    }
    public GetOamExtensionSetSupportRequest Clone() {
      GetOamExtensionSetSupportRequest result = new GetOamExtensionSetSupportRequest();
      result.Target = (TaggedLabelBase)Target.Clone();
      // Assigning the cloned list passes the bounds check because Clone keeps the same bounds.
      result.RequestOamSets = RequestOamSets.Clone();
      return result;
    }
    object ICloneable.Clone() { return Clone(); }
    public class SendResult : OltCommunicationLib.SendMessageResponse {
      internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result) {
        // A reply for a different target is treated as a protocol error and throws here, even from
        // TrySend.
        if(IsSuccess && !Request.Target.Equals(Response.Target))
          throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));

      }
      public new GetOamExtensionSetSupportRequest Request {
        get { return (GetOamExtensionSetSupportRequest)base.Request; }
      }
      public new GetOamExtensionSetSupportResponse Response {
        get { return (GetOamExtensionSetSupportResponse)base.Response; }
      }
    }
  }
  
  /// <summary>
  /// Reply listing the OAM extension sets the target supports. An empty list means none.
  /// </summary>
  public class GetOamExtensionSetSupportResponse : PackableNotifyBase, IMessageResponse, IMessagePart, ICloneable, IEquatable<GetOamExtensionSetSupportResponse> {
    private TaggedLabelBase target;
    private BoundedList<OamExtensionSetInfo> oamSets;
    /// <summary>
    /// Default constructor.  Sets all properties to default values: "as needed" in
    /// the case of non-value stucts or lists or ValueType.Default for value structs or primitives.
    /// For persistence classes, see the Init() and Clear() functions. For lists, use
    /// Clear() to get them to their empty state.
    /// </summary>
    public GetOamExtensionSetSupportResponse() {
      target = new TaggedLabelUnknown();
      // Same -1 and 16 bounds as the request list. An unpack of more than 16 sets fails at Add.
      oamSets = new BoundedList<OamExtensionSetInfo>(-1, 16);
    }
    /// <summary>
    /// This field has a user-friendly name of "Target".
    /// Target for which OAM extension sets were requested (assuming status
    /// code = denyUnknownOam or denyInvalidParameter and request for CPE or
    /// ONU for example is NOT the CPE or ONU).
    /// </summary>
    public TaggedLabelBase Target {
      get { return target; }
      set {
        if(value == Target) return;
        if(value == null) throw new ArgumentNullException();
        target = value;
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Target"));
      }
    }
    /// <summary>
    /// This field has a user-friendly name of "Oam Sets".
    /// A list of oam sets that are supported. empty means none.   oam-sets
    /// are either the requested or default oam sets depending on whether the
    /// message was from a host or the responder respectively.
    /// </summary>
    public BoundedList<OamExtensionSetInfo> OamSets {
      get { return oamSets; }
      set {
        if(value == OamSets) return;
        if(value == null) throw new ArgumentNullException();
        if(value.MinimumEntries != oamSets.MinimumEntries || value.MaximumEntries != oamSets.MaximumEntries)
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        oamSets = value;
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OamSets"));
      }
    }

    /// <summary>
    /// A code that uniquely identified this classes MessageType
    /// </summary>
    ushort IMessagePart.MessageID {
      get { return 435; }
    }

    /// <summary>
    /// Performs (potentially expensive) checks for equality of every value in this message.
    /// </summary>
    /// <param name="other">This message will be compared against this parameter</param>
    /// <returns>True if the message's properties are equal, false if not</returns>
    public bool Equals(GetOamExtensionSetSupportResponse other) {
      if (other == null) return false; 
      return Target.Equals(other.Target) &&
      OamSets.EntriesEqual(other.OamSets);
    }

    /// <summary>
    /// Packs this message to a binary representation as in the TIP specification. Throws a
    /// MessagePackException if the fields in this message are incomplete or otherwise contain inappropriate values.
    /// </summary>
    /// <param name="writer">BinaryWriter that will be used to start packing this message.</param>
    public override void Pack(BinaryWriter writer) {
      Target.Pack(writer);
      // Like the request, the list runs to the end of the message with no count before it.
      for(int i = 0; i < OamSets.Count; i++) {
        OamSets[i].Pack(writer);
      }
    }

    /// <summary>
    /// Unpacks the information from the binary representation in the reader into this message.
    /// Throws a MessageUnpackException upon failure.
    /// </summary>
    /// <param name="reader">BinaryReader that will be used to unpack this message.</param>
    public override void Unpack(BinaryReader reader) {
      try { Target = TaggedLabelBase.StaticUnpack(reader); } catch(MessageUnpackException e) { throw new MessageUnpackException("Target", e.FailurePath); }
      try {
        OamSets.Clear();
        // Consumes all remaining bytes as 7-byte sets, so the stream must end exactly at this
        // message's end.
        while(reader.BaseStream.Position < reader.BaseStream.Length) {
          OamExtensionSetInfo temp = new OamExtensionSetInfo();
          temp.Unpack(reader);
          OamSets.Add(temp);
        }
      } catch(MessageUnpackException e) { throw new MessageUnpackException("OamSets", e.FailurePath); }
    }

    /// <summary>
    /// Performs static analysis to determine the exact length of this message if packed
    /// in the given state. Primarily for internal use.
    /// </summary>
    public virtual int GetByteLength() {
      int length = 0;
      length += Target.GetByteLength();
      // Full set info is 7 bytes each against 2 in the request; for example, 2 sets give the
      // target length + 14.
      length += OamSets.Count * (7);
      return length;
    }
    public GetOamExtensionSetSupportResponse Clone() {
      GetOamExtensionSetSupportResponse result = new GetOamExtensionSetSupportResponse();
      result.Target = (TaggedLabelBase)Target.Clone();
      result.OamSets = OamSets.Clone();
      return result;
    }
    object ICloneable.Clone() { return Clone(); }

  }
}
