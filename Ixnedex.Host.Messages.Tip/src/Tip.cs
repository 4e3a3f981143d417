namespace Ixnedex.Host.Messages.Tip {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.IO;
  using System.Linq;
  using Utilities;
  using OltCommunicationLib;
  using Ixnedex.Host.MessageFramework;
  using Ixnedex.Host.Messages.Tip.Structures;
  
  #region Responses
  /// <summary>
  /// Ixnedex TIP Enable a specific port in the OLT matrix or an ONU port.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 0)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 1)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 2)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 3)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 4)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 5)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 6)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 7)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 8)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 9)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 10)]
  public sealed class EnablePortResponse : PackableBase, IMessageResponse, IEquatable<EnablePortResponse>, ICloneable {
    #region Private Fields
    PortLabel portToEnable;
    #endregion
    #region Constructor
    /// <summary>
    /// Initializes a new EnablePortResponse message.
    /// </summary>
    /// <remarks>
    /// <para>Ixnedex TIP Enable a specific port in the OLT matrix or an ONU port.</para>
    /// </remarks>
    public EnablePortResponse() {
      // The port label is created up front because Unpack fills this instance rather than
      // replacing it.
      portToEnable = new PortLabel();
    }
    #endregion
    #region Field Accessors
    /// <summary>
    /// Gets or sets the PortToEnable value.
    /// </summary>
    public PortLabel PortToEnable { get { return portToEnable; } set { if (value == null) { throw new ArgumentNullException(); } portToEnable = value; } }
    #endregion
    #region Message Information
    /// <summary>
    /// This is implemented explicitly, so the ID is reachable only through the interface. The
    /// descriptor for this exchange reports the request ID, not this one.
    /// </summary>
    ushort IMessagePart.MessageID { get { return (ushort)(MessageEnum.EnablePortRes); } }
    #endregion
    #region IEquatable<EnablePortResponse> Members
    /// <summary>
    /// Returns a <see cref="System.Boolean" /> indicating if the EnablePortResponse value is equal to some other EnablePortResponse value.
    /// </summary>
    /// <param name="other">The other EnablePortResponse value to compare against.</param>
    /// <returns>A <see cref="System.Boolean" /> indicating if the EnablePortResponse value is equal to the other EnablePortResponse value.</returns>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public bool Equals(EnablePortResponse other) {
      if (other == null) { return false; }
      // Equality rests entirely on the port label's own Equals. A null other is never equal.
      return this.PortToEnable.Equals(other.PortToEnable);
    }
    #endregion
    #region PackableBase Members
    /// <summary>
    /// Packs the EnablePortResponse value into the <see cref="BinaryWriter" /> using the specified wire format.
    /// </summary>
    /// <param name="writer">The writer to write the packed data to.</param>
    public override void Pack(BinaryWriter writer) {
      PortToEnable.Pack(writer);
    }
    /// <summary>
    /// Unpacks the EnablePortResponse value from the <see cref="BinaryReader" /> using the specified wire format.
    /// </summary>
    /// <param name="reader">The reader to read the packed data from.</param>
    public override void Unpack(BinaryReader reader) {
      // The label is read into the existing PortLabel, so this relies on the constructor having
      // created one. The setter never allows it to be null afterwards.
      PortToEnable.Unpack(reader);
    }
    /// <summary>
    /// Gets the byte-length of the EnablePortResponse value when it is packed into binary format.
    /// </summary>
    /// <returns>A <see cref="System.Int32" /> that represents the byte-length of the EnablePortResponse value when it is packed into binary format.</returns>
    public int GetByteLength() {
      int length = 0;
      // The body is just the port label, so the message length equals the label's own packed
      // length.
      length += PortToEnable.GetByteLength();
      return length;
    }
    #endregion
    #region ICloneable Members
    /// <summary>
    /// Creates a deep copy of the EnablePortResponse value.
    /// </summary>
    /// <returns>A deep copy of the EnablePortResponse value.</returns>
    public EnablePortResponse Clone() {
      var copy = new EnablePortResponse();
      // Each field is cloned and assigned through the setter. A clone that came back null would
      // throw here rather than produce a copy with a null field.
      copy.PortToEnable = (PortLabel)(PortToEnable.Clone());
      return copy;
    }
    object ICloneable.Clone() { return Clone(); }
    #endregion
  }
  #endregion
  
  internal sealed class EnablePortDescriptor : MessageDescriptor {
    #region MessageDescriptor protected members to override
    public override Type RequestType { get { return typeof(EnablePortRequest); } }
    public override Type ResponseType { get { return typeof(EnablePortResponse); } }
    
    /// <summary>
    /// The descriptor is keyed by the request's message ID. The response type is linked through
    /// ResponseType, not by its own ID.
    /// </summary>
    public override ushort MessageID { get { return (ushort)MessageEnum.EnablePortReq; } }
    public override string ShortName { get { return "EnablePort"; } }
    public override string LongName { get { return "Enable Port"; } }
    public override string Description { get { return "Enable OLT/ONU port"; } }
    
    public override ICategory Category { get { return Categories.PortManagement; } }
    
    /// <summary>
    /// Fresh empty arrays mean no conversions are offered for either direction.
    /// </summary>
    public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] {}; } }
    public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] {}; } }
    
    /// <summary>
    /// The single port label serves as the ID field and appears in both request and response.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields() { return new IFieldDescriptor[] { new PortToEnableIDFieldDescriptor() }; }
    public override IEnumerable<IFieldDescriptor> GetIDFields() { return new IFieldDescriptor[] { new PortToEnableIDFieldDescriptor() }; }
    public override IEnumerable<IFieldDescriptor> GetRequestFields() { return new IFieldDescriptor[] { new PortToEnableIDFieldDescriptor() }; }
    public override IEnumerable<IFieldDescriptor> GetResponseFields() { return new IFieldDescriptor[] { new PortToEnableIDFieldDescriptor() }; }
    #endregion
    private sealed class PortToEnableIDFieldDescriptor : FieldDescriptor<PortLabel> {
      public override string ShortName { get { return "PortToEnable"; } }
      public override string LongName { get { return "Port To Enable"; } }
      public override string Description { get { return "OLT/ONU port to enable"; } }
      
      /// <summary>
      /// The same accessor serves both message directions. Any other parent type throws
      /// ArgumentException.
      /// </summary>
      public override PortLabel GetValue(object parent) {
        if (parent == null) { throw new ArgumentNullException("parent"); }
        if (parent != null && typeof(EnablePortRequest).IsAssignableFrom(parent.GetType())) { return ((EnablePortRequest)parent).PortToEnable; }
        if (parent != null && typeof(EnablePortResponse).IsAssignableFrom(parent.GetType())) { return ((EnablePortResponse)parent).PortToEnable; }
        throw new ArgumentException("parent was not of correct type for this field");
      }
      /// <summary>
      /// The value goes through the message's setter, so a null value throws ArgumentNullException
      /// there.
      /// </summary>
      public override void SetValue(object parent, PortLabel value) {
        if (parent == null) { throw new ArgumentNullException("parent"); }
        if (parent != null && typeof(EnablePortRequest).IsAssignableFrom(parent.GetType())) { ((EnablePortRequest)parent).PortToEnable = value; return; }
        if (parent != null && typeof(EnablePortResponse).IsAssignableFrom(parent.GetType())) { ((EnablePortResponse)parent).PortToEnable = value; return; }
        throw new ArgumentException("parent was not of correct type for this field");
      }
    }
  }
}

namespace Ixnedex.Host.Messages.Tip {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.IO;
  using System.Linq;
  using Utilities;
  using OltCommunicationLib;
  using Ixnedex.Host.MessageFramework;
  using Ixnedex.Host.Messages.Tip.Structures;
  
  #region Requests
  /// <summary>
  /// Ixnedex TIP Manually enable loopback for an OLT port, an ONU port or an ONU link.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 0)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 1)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 2)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 3)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 4)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 5)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 6)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 7)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 8)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 9)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 10)]
  public sealed class EnableLoopbackManualRequest : PackableBase, IMessageRequest, IEquatable<EnableLoopbackManualRequest>, ICloneable {
    #region Private Fields
    TaggedLabelBase target;
    ManualLoopbackParams param;
    #endregion
    #region Constructor
    /// <summary>
    /// Initializes a new EnableLoopbackManualRequest message.
    /// </summary>
    /// <remarks>
    /// <para>Ixnedex TIP Manually enable loopback for an OLT port, an ONU port or an ONU link.</para>
    /// </remarks>
    public EnableLoopbackManualRequest() {
      // A TaggedLabelUnknown placeholder keeps Target non-null from construction onward. The
      // null-rejecting setter then keeps it that way, so Pack, Equals and Clone never meet a null
      // label.
      target = new TaggedLabelUnknown();
      param = new ManualLoopbackParams();
    }
    /// <summary>
    /// Initializes a new EnableLoopbackManualRequest message.
    /// </summary>
    /// <remarks>
    /// <para>Ixnedex TIP Manually enable loopback for an OLT port, an ONU port or an ONU link.</para>
    /// </remarks>
    public EnableLoopbackManualRequest(TaggedLabelBase target, ManualLoopbackParams param) : this() {
      // The defaults from this() are set first, then replaced through the setters. Passing null
      // for either argument therefore throws ArgumentNullException.
      Target = target;
      Param = param;
    }
    #endregion
    #region Field Accessors
    /// <summary>
    /// Gets or sets the Target value.
    /// </summary>
    public TaggedLabelBase Target { get { return target; } set { if (value == null) { throw new ArgumentNullException(); } target = value; } }
    /// <summary>
    /// Gets or sets the Param value.
    /// </summary>
    public ManualLoopbackParams Param { get { return param; } set { if (value == null) { throw new ArgumentNullException(); } param = value; } }
    #endregion
    #region Message Information
    ushort IMessagePart.MessageID { get { return (ushort)(MessageEnum.EnableLoopbackManualReq); } }
    #endregion
    #region Helper methods
    
    /// <summary>
    /// Blocking helper method to send this request using an <see cref="OltCommunicationLib.OltCommunication" /> object.
    /// </summary>
    /// <param name="olt">The <see cref="OltCommunicationLib.OltCommunication" /> to send this request with.</param>
    /// <returns>A SendResult, available to be deconstructed, which includes the Request, Response, and ResponseCode that make up this entire message exchange.</returns>
    public SendResult Send(OltCommunication olt) { return new SendResult(olt.Send((IMessageRequest)(this), (IMessageResponse)(new EnableLoopbackManualResponse()))); }
    /// <summary>
    /// Blocking helper method to send this request using an <see cref="OltCommunicationLib.OltCommunication" /> object.
    /// </summary>
    /// <param name="olt">The <see cref="OltCommunicationLib.OltCommunication" /> to send this request with.</param>
    /// <param name="timeout">The time limit to wait for a response, represented a <see cref="TimeSpan" /> object.</param>
    /// <returns>A SendResult, available to be deconstructed, which includes the Request, Response, and ResponseCode that make up this entire message exchange.</returns>
    public SendResult Send(OltCommunication olt, TimeSpan timeout) { return new SendResult(olt.Send((IMessageRequest)(this), (IMessageResponse)(new EnableLoopbackManualResponse()), timeout)); }
    /// <summary>
    /// Blocking helper method to send this request using an <see cref="OltCommunicationLib.OltCommunication" /> object.
    /// </summary>
    /// <param name="olt">The <see cref="OltCommunicationLib.OltCommunication" /> to send this request with.</param>
    /// <param name="timeoutMs">The time limit to wait for a response, represented a milliseconds.</param>
    /// <returns>A SendResult, available to be deconstructed, which includes the Request, Response, and ResponseCode that make up this entire message exchange.</returns>
    public SendResult Send(OltCommunication olt, int timeoutMs) { return new SendResult(olt.Send((IMessageRequest)(this), (IMessageResponse)(new EnableLoopbackManualResponse()), timeoutMs)); }
    /// <summary>
    /// Contains the results from a <see cref="EnableLoopbackManualRequest.Send(OltCommunication)"/> request, providing
    /// access to the Request, Response, and ResponseCode in an easily deconstructable manner.
    /// </summary>
    public sealed class SendResult : SendMessageResponse {
      /// <summary>
      /// Initializes a new instance of the <see cref="SendResult"/> class.
      /// </summary>
      /// <remarks>
      /// <para>
      /// Results from sending a message through the OltCommunication object.
      /// </para>
      /// </remarks>
      /// <param name="result">The results to extend.</param>
      internal SendResult(SendMessageResponse result) : base(result) {
        // Target is the ID field of this exchange, so a successful reply must echo the target that
        // was requested. The check runs only when IsSuccess is true, because a failed exchange may
        // carry no usable response. The exception is thrown from the constructor, so a Send call
        // that gets a mismatched reply throws instead of returning a result.
        if (IsSuccess && !Request.Target.Equals(Response.Target)) {
          throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
        }
      }
      /// <summary>
      /// Contains the request that was sent.
      /// </summary>
      /// <value>The request that was sent.</value>
      public new EnableLoopbackManualRequest Request { get { return ((EnableLoopbackManualRequest)(base.Request)); } }
      /// <summary>
      /// Contains the response that was received.
      /// </summary>
      /// <value>The response that was received.</value>
      public new EnableLoopbackManualResponse Response { get { return ((EnableLoopbackManualResponse)(base.Response)); } }
    }
    #endregion
    #region IEquatable<EnableLoopbackManualRequest> Members
    /// <summary>
    /// Returns a <see cref="System.Boolean" /> indicating if the EnableLoopbackManualRequest value is equal to some other EnableLoopbackManualRequest value.
    /// </summary>
    /// <param name="other">The other EnableLoopbackManualRequest value to compare against.</param>
    /// <returns>A <see cref="System.Boolean" /> indicating if the EnableLoopbackManualRequest value is equal to the other EnableLoopbackManualRequest value.</returns>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public bool Equals(EnableLoopbackManualRequest other) {
      if (other == null) { return false; }
      // Both the target and the parameters must match. The label comparison uses the concrete
      // label type's Equals.
      return this.Target.Equals(other.Target) && this.Param.Equals(other.Param);
    }
    #endregion
    #region PackableBase Members
    /// <summary>
    /// Packs the EnableLoopbackManualRequest value into the <see cref="BinaryWriter" /> using the specified wire format.
    /// </summary>
    /// <param name="writer">The writer to write the packed data to.</param>
    public override void Pack(BinaryWriter writer) {
      // The wire layout is the target label followed by the parameters. Unpack and GetByteLength
      // depend on this same order.
      Target.Pack(writer);
      Param.Pack(writer);
    }
    /// <summary>
    /// Unpacks the EnableLoopbackManualRequest value from the <see cref="BinaryReader" /> using the specified wire format.
    /// </summary>
    /// <param name="reader">The reader to read the packed data from.</param>
    public override void Unpack(BinaryReader reader) {
      // The concrete label type is only known once its tag is read from the stream, so Target is
      // replaced by whatever StaticUnpack returns rather than filled in place. Fields must be read
      // in the same order Pack writes them: Target first, then Param.
      Target = TaggedLabelBase.StaticUnpack(reader);
      // Param is unpacked into the instance already held, so it keeps its object identity while
      // Target does not.
      Param.Unpack(reader);
    }
    /// <summary>
    /// Gets the byte-length of the EnableLoopbackManualRequest value when it is packed into binary format.
    /// </summary>
    /// <returns>A <see cref="System.Int32" /> that represents the byte-length of the EnableLoopbackManualRequest value when it is packed into binary format.</returns>
    public int GetByteLength() {
      int length = 0;
      // The length is the plain sum of the parts, in the order Pack writes them, with no header or
      // padding added here. For example, a 4-byte label and 2-byte params give 6.
      length += Target.GetByteLength();
      length += Param.GetByteLength();
      return length;
    }
    #endregion
    #region ICloneable Members
    /// <summary>
    /// Creates a deep copy of the EnableLoopbackManualRequest value.
    /// </summary>
    /// <returns>A deep copy of the EnableLoopbackManualRequest value.</returns>
    public EnableLoopbackManualRequest Clone() {
      var copy = new EnableLoopbackManualRequest();
      // Cloning through the base type keeps the concrete label subtype of the original.
      copy.Target = (TaggedLabelBase)(Target.Clone());
      copy.Param = (ManualLoopbackParams)(Param.Clone());
      return copy;
    }
    object ICloneable.Clone() { return Clone(); }
    #endregion
  }
  #endregion
  #region Responses
  /// <summary>
  /// Ixnedex TIP Manually enable loopback for an OLT port, an ONU port or an ONU link.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 0)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 1)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 2)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 3)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 4)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 5)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 6)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 7)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 8)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 9)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 10)]
  public sealed class EnableLoopbackManualResponse : PackableBase, IMessageResponse, IEquatable<EnableLoopbackManualResponse>, ICloneable {
    #region Private Fields
    TaggedLabelBase target;
    #endregion
    #region Constructor
    /// <summary>
    /// Initializes a new EnableLoopbackManualResponse message.
    /// </summary>
    /// <remarks>
    /// <para>Ixnedex TIP Manually enable loopback for an OLT port, an ONU port or an ONU link.</para>
    /// </remarks>
    public EnableLoopbackManualResponse() {
      // A placeholder label keeps Target non-null before Unpack replaces it with the received one.
      target = new TaggedLabelUnknown();
    }
    #endregion
    #region Field Accessors
    /// <summary>
    /// Gets or sets the Target value.
    /// </summary>
    public TaggedLabelBase Target { get { return target; } set { if (value == null) { throw new ArgumentNullException(); } target = value; } }
    #endregion
    #region Message Information
    ushort IMessagePart.MessageID { get { return (ushort)(MessageEnum.EnableLoopbackManualRes); } }
    #endregion
    #region IEquatable<EnableLoopbackManualResponse> Members
    /// <summary>
    /// Returns a <see cref="System.Boolean" /> indicating if the EnableLoopbackManualResponse value is equal to some other EnableLoopbackManualResponse value.
    /// </summary>
    /// <param name="other">The other EnableLoopbackManualResponse value to compare against.</param>
    /// <returns>A <see cref="System.Boolean" /> indicating if the EnableLoopbackManualResponse value is equal to the other EnableLoopbackManualResponse value.</returns>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public bool Equals(EnableLoopbackManualResponse other) {
      if (other == null) { return false; }
      // Only the target is compared, since it is the response's only field.
      return this.Target.Equals(other.Target);
    }
    #endregion
    #region PackableBase Members
    /// <summary>
    /// Packs the EnableLoopbackManualResponse value into the <see cref="BinaryWriter" /> using the specified wire format.
    /// </summary>
    /// <param name="writer">The writer to write the packed data to.</param>
    public override void Pack(BinaryWriter writer) {
      Target.Pack(writer);
    }
    /// <summary>
    /// Unpacks the EnableLoopbackManualResponse value from the <see cref="BinaryReader" /> using the specified wire format.
    /// </summary>
    /// <param name="reader">The reader to read the packed data from.</param>
    public override void Unpack(BinaryReader reader) {
      // The response carries only the tagged label, so the whole body is one polymorphic read that
      // replaces the current Target.
      Target = TaggedLabelBase.StaticUnpack(reader);
    }
    /// <summary>
    /// Gets the byte-length of the EnableLoopbackManualResponse value when it is packed into binary format.
    /// </summary>
    /// <returns>A <see cref="System.Int32" /> that represents the byte-length of the EnableLoopbackManualResponse value when it is packed into binary format.</returns>
    public int GetByteLength() {
      int length = 0;
      // The body is just the tagged label, so the length equals the label's packed length,
      // including whatever tag it writes.
      length += Target.GetByteLength();
      return length;
    }
    #endregion
    #region ICloneable Members
    /// <summary>
    /// Creates a deep copy of the EnableLoopbackManualResponse value.
    /// </summary>
    /// <returns>A deep copy of the EnableLoopbackManualResponse value.</returns>
    public EnableLoopbackManualResponse Clone() {
      var copy = new EnableLoopbackManualResponse();
      // Cloning through the base type keeps the concrete label subtype of the original.
      copy.Target = (TaggedLabelBase)(Target.Clone());
      return copy;
    }
    object ICloneable.Clone() { return Clone(); }
    #endregion
  }
  #endregion
  
  internal sealed class EnableLoopbackManualDescriptor : MessageDescriptor {
    #region MessageDescriptor protected members to override
    public override Type RequestType { get { return typeof(EnableLoopbackManualRequest); } }
    public override Type ResponseType { get { return typeof(EnableLoopbackManualResponse); } }
    
    /// <summary>
    /// The descriptor is keyed by the request's message ID. The response type is linked through
    /// ResponseType, not by its own ID.
    /// </summary>
    public override ushort MessageID { get { return (ushort)MessageEnum.EnableLoopbackManualReq; } }
    public override string ShortName { get { return "EnableLoopbackManual"; } }
    public override string LongName { get { return "Enable Loopback, Manual"; } }
    public override string Description { get { return "Manually enable loopback for an OLT port, an ONU port or an ONU link"; } }
    
    public override ICategory Category { get { return Categories.Loopback; } }
    
    public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] {}; } }
    public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] {}; } }
    
    /// <summary>
    /// Target is the ID field shared by request and response. Param exists only on the request, so
    /// it is left out of the ID and response lists.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields() { return new IFieldDescriptor[] { new TargetIDFieldDescriptor(), new ParamRequestFieldDescriptor() }; }
    public override IEnumerable<IFieldDescriptor> GetIDFields() { return new IFieldDescriptor[] { new TargetIDFieldDescriptor() }; }
    public override IEnumerable<IFieldDescriptor> GetRequestFields() { return new IFieldDescriptor[] { new TargetIDFieldDescriptor(), new ParamRequestFieldDescriptor() }; }
    public override IEnumerable<IFieldDescriptor> GetResponseFields() { return new IFieldDescriptor[] { new TargetIDFieldDescriptor() }; }
    #endregion
    private sealed class TargetIDFieldDescriptor : FieldDescriptor<TaggedLabelBase> {
      public override string ShortName { get { return "Target"; } }
      public override string LongName { get { return "Target"; } }
      public override string Description { get { return "Target OLT port, ONU port or ONU link"; } }
      
      /// <summary>
      /// The same accessor serves both message directions. Any other parent type throws
      /// ArgumentException.
      /// </summary>
      public override TaggedLabelBase GetValue(object parent) {
        if (parent == null) { throw new ArgumentNullException("parent"); }
        if (parent != null && typeof(EnableLoopbackManualRequest).IsAssignableFrom(parent.GetType())) { return ((EnableLoopbackManualRequest)parent).Target; }
        if (parent != null && typeof(EnableLoopbackManualResponse).IsAssignableFrom(parent.GetType())) { return ((EnableLoopbackManualResponse)parent).Target; }
        throw new ArgumentException("parent was not of correct type for this field");
      }
      /// <summary>
      /// The value goes through the message's setter, so a null value throws ArgumentNullException
      /// there.
      /// </summary>
      public override void SetValue(object parent, TaggedLabelBase value) {
        if (parent == null) { throw new ArgumentNullException("parent"); }
        if (parent != null && typeof(EnableLoopbackManualRequest).IsAssignableFrom(parent.GetType())) { ((EnableLoopbackManualRequest)parent).Target = value; return; }
        if (parent != null && typeof(EnableLoopbackManualResponse).IsAssignableFrom(parent.GetType())) { ((EnableLoopbackManualResponse)parent).Target = value; return; }
        throw new ArgumentException("parent was not of correct type for this field");
      }
    }
    /// <summary>
    /// This descriptor covers a request-only field. Passing a response as parent reaches the
    /// ArgumentException.
    /// </summary>
    private sealed class ParamRequestFieldDescriptor : FieldDescriptor<ManualLoopbackParams> {
      public override string ShortName { get { return "Param"; } }
      public override string LongName { get { return "Param"; } }
      public override string Description { get { return "Loopback parameters"; } }
      
      public override ManualLoopbackParams GetValue(object parent) {
        if (parent == null) { throw new ArgumentNullException("parent"); }
        if (parent != null && typeof(EnableLoopbackManualRequest).IsAssignableFrom(parent.GetType())) { return ((EnableLoopbackManualRequest)parent).Param; }
        throw new ArgumentException("parent was not of correct type for this field");
      }
      /// <summary>
      /// A null value is rejected by the request's Param setter.
      /// </summary>
      public override void SetValue(object parent, ManualLoopbackParams value) {
        if (parent == null) { throw new ArgumentNullException("parent"); }
        if (parent != null && typeof(EnableLoopbackManualRequest).IsAssignableFrom(parent.GetType())) { ((EnableLoopbackManualRequest)parent).Param = value; return; }
        throw new ArgumentException("parent was not of correct type for this field");
      }
    }
  }
}

namespace Ixnedex.Host.Messages.Tip {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.IO;
  using System.Linq;
  using Utilities;
  using OltCommunicationLib;
  using Ixnedex.Host.MessageFramework;
  using Ixnedex.Host.Messages.Tip.Structures;
  
  #region Requests
  /// <summary>
  /// Ixnedex TIP Manually disable loopback for an OLT port, an ONU port or an ONU link.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 0)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 1)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 2)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 3)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 4)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 5)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 6)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 7)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 8)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 9)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 10)]
  public sealed class DisableLoopbackManualRequest : PackableBase, IMessageRequest, IEquatable<DisableLoopbackManualRequest>, ICloneable {
    #region Private Fields
    TaggedLabelBase target;
    ManualLoopbackParams param;
    #endregion
    #region Constructor
    /// <summary>
    /// Initializes a new DisableLoopbackManualRequest message.
    /// </summary>
    /// <remarks>
    /// <para>Ixnedex TIP Manually disable loopback for an OLT port, an ONU port or an ONU link.</para>
    /// </remarks>
    public DisableLoopbackManualRequest() {
      // A TaggedLabelUnknown placeholder keeps Target non-null from construction onward. The
      // null-rejecting setter then keeps it that way, so Pack, Equals and Clone never meet a null
      // label.
      target = new TaggedLabelUnknown();
      param = new ManualLoopbackParams();
    }
    /// <summary>
    /// Initializes a new DisableLoopbackManualRequest message.
    /// </summary>
    /// <remarks>
    /// <para>Ixnedex TIP Manually disable loopback for an OLT port, an ONU port or an ONU link.</para>
    /// </remarks>
    public DisableLoopbackManualRequest(TaggedLabelBase target, ManualLoopbackParams param) : this() {
      // The defaults from this() are set first, then replaced through the setters. Passing null
      // for either argument therefore throws ArgumentNullException.
      Target = target;
      Param = param;
    }
    #endregion
    #region Field Accessors
    /// <summary>
    /// Gets or sets the Target value.
    /// </summary>
    public TaggedLabelBase Target { get { return target; } set { if (value == null) { throw new ArgumentNullException(); } target = value; } }
    /// <summary>
    /// Gets or sets the Param value.
    /// </summary>
    public ManualLoopbackParams Param { get { return param; } set { if (value == null) { throw new ArgumentNullException(); } param = value; } }
    #endregion
    #region Message Information
    ushort IMessagePart.MessageID { get { return (ushort)(MessageEnum.DisableLoopbackManualReq); } }
    #endregion
    #region Helper methods
    
    /// <summary>
    /// Blocking helper method to send this request using an <see cref="OltCommunicationLib.OltCommunication" /> object.
    /// </summary>
    /// <param name="olt">The <see cref="OltCommunicationLib.OltCommunication" /> to send this request with.</param>
    /// <returns>A SendResult, available to be deconstructed, which includes the Request, Response, and ResponseCode that make up this entire message exchange.</returns>
    public SendResult Send(OltCommunication olt) { return new SendResult(olt.Send((IMessageRequest)(this), (IMessageResponse)(new DisableLoopbackManualResponse()))); }
    /// <summary>
    /// Blocking helper method to send this request using an <see cref="OltCommunicationLib.OltCommunication" /> object.
    /// </summary>
    /// <param name="olt">The <see cref="OltCommunicationLib.OltCommunication" /> to send this request with.</param>
    /// <param name="timeout">The time limit to wait for a response, represented a <see cref="TimeSpan" /> object.</param>
    /// <returns>A SendResult, available to be deconstructed, which includes the Request, Response, and ResponseCode that make up this entire message exchange.</returns>
    public SendResult Send(OltCommunication olt, TimeSpan timeout) { return new SendResult(olt.Send((IMessageRequest)(this), (IMessageResponse)(new DisableLoopbackManualResponse()), timeout)); }
    /// <summary>
    /// Blocking helper method to send this request using an <see cref="OltCommunicationLib.OltCommunication" /> object.
    /// </summary>
    /// <param name="olt">The <see cref="OltCommunicationLib.OltCommunication" /> to send this request with.</param>
    /// <param name="timeoutMs">The time limit to wait for a response, represented a milliseconds.</param>
    /// <returns>A SendResult, available to be deconstructed, which includes the Request, Response, and ResponseCode that make up this entire message exchange.</returns>
    public SendResult Send(OltCommunication olt, int timeoutMs) { return new SendResult(olt.Send((IMessageRequest)(this), (IMessageResponse)(new DisableLoopbackManualResponse()), timeoutMs)); }
    /// <summary>
    /// Contains the results from a <see cref="DisableLoopbackManualRequest.Send(OltCommunication)"/> request, providing
    /// access to the Request, Response, and ResponseCode in an easily deconstructable manner.
    /// </summary>
    public sealed class SendResult : SendMessageResponse {
      /// <summary>
      /// Initializes a new instance of the <see cref="SendResult"/> class.
      /// </summary>
      /// <remarks>
      /// <para>
      /// Results from sending a message through the OltCommunication object.
      /// </para>
      /// </remarks>
      /// <param name="result">The results to extend.</param>
      internal SendResult(SendMessageResponse result) : base(result) {
        // Target is the ID field of this exchange, so a successful reply must echo the target that
        // was requested. The check runs only when IsSuccess is true, because a failed exchange may
        // carry no usable response. The exception is thrown from the constructor, so a Send call
        // that gets a mismatched reply throws instead of returning a result.
        if (IsSuccess && !Request.Target.Equals(Response.Target)) {
          throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
        }
      }
      /// <summary>
      /// Contains the request that was sent.
      /// </summary>
      /// <value>The request that was sent.</value>
      public new DisableLoopbackManualRequest Request { get { return ((DisableLoopbackManualRequest)(base.Request)); } }
      /// <summary>
      /// Contains the response that was received.
      /// </summary>
      /// <value>The response that was received.</value>
      public new DisableLoopbackManualResponse Response { get { return ((DisableLoopbackManualResponse)(base.Response)); } }
    }
    #endregion
    #region IEquatable<DisableLoopbackManualRequest> Members
    /// <summary>
    /// Returns a <see cref="System.Boolean" /> indicating if the DisableLoopbackManualRequest value is equal to some other DisableLoopbackManualRequest value.
    /// </summary>
    /// <param name="other">The other DisableLoopbackManualRequest value to compare against.</param>
    /// <returns>A <see cref="System.Boolean" /> indicating if the DisableLoopbackManualRequest value is equal to the other DisableLoopbackManualRequest value.</returns>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public bool Equals(DisableLoopbackManualRequest other) {
      if (other == null) { return false; }
      // Both the target and the parameters must match. The label comparison uses the concrete
      // label type's Equals.
      return this.Target.Equals(other.Target) && this.Param.Equals(other.Param);
    }
    #endregion
    #region PackableBase Members
    /// <summary>
    /// Packs the DisableLoopbackManualRequest value into the <see cref="BinaryWriter" /> using the specified wire format.
    /// </summary>
    /// <param name="writer">The writer to write the packed data to.</param>
    public override void Pack(BinaryWriter writer) {
      // The wire layout is the target label followed by the parameters. Unpack and GetByteLength
      // depend on this same order.
      Target.Pack(writer);
      Param.Pack(writer);
    }
    /// <summary>
    /// Unpacks the DisableLoopbackManualRequest value from the <see cref="BinaryReader" /> using the specified wire format.
    /// </summary>
    /// <param name="reader">The reader to read the packed data from.</param>
    public override void Unpack(BinaryReader reader) {
      // The concrete label type is only known once its tag is read from the stream, so Target is
      // replaced by whatever StaticUnpack returns. The read order must match Pack: Target first,
      // then Param.
      Target = TaggedLabelBase.StaticUnpack(reader);
      // Param is unpacked into the instance already held.
      Param.Unpack(reader);
    }
    /// <summary>
    /// Gets the byte-length of the DisableLoopbackManualRequest value when it is packed into binary format.
    /// </summary>
    /// <returns>A <see cref="System.Int32" /> that represents the byte-length of the DisableLoopbackManualRequest value when it is packed into binary format.</returns>
    public int GetByteLength() {
      int length = 0;
      // The length is the plain sum of the parts, in the order Pack writes them, with no header or
      // padding added here. For example, a 4-byte label and 2-byte params give 6.
      length += Target.GetByteLength();
      length += Param.GetByteLength();
      return length;
    }
    #endregion
    #region ICloneable Members
    /// <summary>
    /// Creates a deep copy of the DisableLoopbackManualRequest value.
    /// </summary>
    /// <returns>A deep copy of the DisableLoopbackManualRequest value.</returns>
    public DisableLoopbackManualRequest Clone() {
      var copy = new DisableLoopbackManualRequest();
      // Cloning through the base type keeps the concrete label subtype of the original.
      copy.Target = (TaggedLabelBase)(Target.Clone());
      copy.Param = (ManualLoopbackParams)(Param.Clone());
      return copy;
    }
    object ICloneable.Clone() { return Clone(); }
    #endregion
  }
  #endregion
  #region Responses
  /// <summary>
  /// Ixnedex TIP Manually disable loopback for an OLT port, an ONU port or an ONU link.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 0)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 1)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 2)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 3)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 4)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 5)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 6)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 7)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 8)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 9)]
  [TipVersionCompatibility(MessageCategory.Unknown, MessageCompatibilityType.Compatible, 10)]
  public sealed class DisableLoopbackManualResponse : PackableBase, IMessageResponse, IEquatable<DisableLoopbackManualResponse>, ICloneable {
    #region Private Fields
    TaggedLabelBase target;
    #endregion
    #region Constructor
    /// <summary>
    /// Initializes a new DisableLoopbackManualResponse message.
    /// </summary>
    /// <remarks>
    /// <para>Ixnedex TIP Manually disable loopback for an OLT port, an ONU port or an ONU link.</para>
    /// </remarks>
    public DisableLoopbackManualResponse() {
      // A placeholder label keeps Target non-null before Unpack replaces it with the received one.
      target = new TaggedLabelUnknown();
    }
    #endregion
    #region Field Accessors
    /// <summary>
    /// Gets or sets the Target value.
    /// </summary>
    public TaggedLabelBase Target { get { return target; } set { if (value == null) { throw new ArgumentNullException(); } target = value; } }
    #endregion
    #region Message Information
    ushort IMessagePart.MessageID { get { return (ushort)(MessageEnum.DisableLoopbackManualRes); } }
    #endregion
    #region IEquatable<DisableLoopbackManualResponse> Members
    /// <summary>
    /// Returns a <see cref="System.Boolean" /> indicating if the DisableLoopbackManualResponse value is equal to some other DisableLoopbackManualResponse value.
    /// </summary>
    /// <param name="other">The other DisableLoopbackManualResponse value to compare against.</param>
    /// <returns>A <see cref="System.Boolean" /> indicating if the DisableLoopbackManualResponse value is equal to the other DisableLoopbackManualResponse value.</returns>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public bool Equals(DisableLoopbackManualResponse other) {
      if (other == null) { return false; }
      // Only the target is compared, since it is the response's only field.
      return this.Target.Equals(other.Target);
    }
    #endregion
    #region PackableBase Members
    /// <summary>
    /// Packs the DisableLoopbackManualResponse value into the <see cref="BinaryWriter" /> using the specified wire format.
    /// </summary>
    /// <param name="writer">The writer to write the packed data to.</param>
    public override void Pack(BinaryWriter writer) {
      Target.Pack(writer);
    }
    /// <summary>
    /// Unpacks the DisableLoopbackManualResponse value from the <see cref="BinaryReader" /> using the specified wire format.
    /// </summary>
    /// <param name="reader">The reader to read the packed data from.</param>
    public override void Unpack(BinaryReader reader) {
      // The response carries only the tagged label, so the whole body is one polymorphic read that
      // replaces the current Target.
      Target = TaggedLabelBase.StaticUnpack(reader);
    }
    /// <summary>
    /// Gets the byte-length of the DisableLoopbackManualResponse value when it is packed into binary format.
    /// </summary>
    /// <returns>A <see cref="System.Int32" /> that represents the byte-length of the DisableLoopbackManualResponse value when it is packed into binary format.</returns>
    public int GetByteLength() {
      int length = 0;
      // The body is just the tagged label, so the length equals the label's packed length,
      // including whatever tag it writes.
      length += Target.GetByteLength();
      return length;
    }
    #endregion
    #region ICloneable Members
    /// <summary>
    /// Creates a deep copy of the DisableLoopbackManualResponse value.
    /// </summary>
    /// <returns>A deep copy of the DisableLoopbackManualResponse value.</returns>
    public DisableLoopbackManualResponse Clone() {
      var copy = new DisableLoopbackManualResponse();
      // Cloning through the base type keeps the concrete label subtype of the original.
      copy.Target = (TaggedLabelBase)(Target.Clone());
      return copy;
    }
    object ICloneable.Clone() { return Clone(); }
    #endregion
  }
  #endregion
  
  internal sealed class DisableLoopbackManualDescriptor : MessageDescriptor {
    #region MessageDescriptor protected members to override
    public override Type RequestType { get { return typeof(DisableLoopbackManualRequest); } }
    public override Type ResponseType { get { return typeof(DisableLoopbackManualResponse); } }
    
    /// <summary>
    /// The descriptor is keyed by the request's message ID. The response type is linked through
    /// ResponseType, not by its own ID.
    /// </summary>
    public override ushort MessageID { get { return (ushort)MessageEnum.DisableLoopbackManualReq; } }
    public override string ShortName { get { return "DisableLoopbackManual"; } }
    public override string LongName { get { return "Disable Loopback, Manual"; } }
    public override string Description { get { return "Manually disable loopback for an OLT port, an ONU port or an ONU link"; } }
    
    public override ICategory Category { get { return Categories.Loopback; } }
    
    public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] {}; } }
    public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] {}; } }
    
    /// <summary>
    /// Target is the ID field shared by request and response. Param exists only on the request, so
    /// it is left out of the ID and response lists.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields() { return new IFieldDescriptor[] { new TargetIDFieldDescriptor(), new ParamRequestFieldDescriptor() }; }
    public override IEnumerable<IFieldDescriptor> GetIDFields() { return new IFieldDescriptor[] { new TargetIDFieldDescriptor() }; }
    public override IEnumerable<IFieldDescriptor> GetRequestFields() { return new IFieldDescriptor[] { new TargetIDFieldDescriptor(), new ParamRequestFieldDescriptor() }; }
    public override IEnumerable<IFieldDescriptor> GetResponseFields() { return new IFieldDescriptor[] { new TargetIDFieldDescriptor() }; }
    #endregion
    private sealed class TargetIDFieldDescriptor : FieldDescriptor<TaggedLabelBase> {
      public override string ShortName { get { return "Target"; } }
      public override string LongName { get { return "Target"; } }
      public override string Description { get { return "Target OLT port, ONU port or ONU link"; } }
      
      /// <summary>
      /// The same accessor serves both message directions. Any other parent type throws
      /// ArgumentException.
      /// </summary>
      public override TaggedLabelBase GetValue(object parent) {
        if (parent == null) { throw new ArgumentNullException("parent"); }
        if (parent != null && typeof(DisableLoopbackManualRequest).IsAssignableFrom(parent.GetType())) { return ((DisableLoopbackManualRequest)parent).Target; }
        if (parent != null && typeof(DisableLoopbackManualResponse).IsAssignableFrom(parent.GetType())) { return ((DisableLoopbackManualResponse)parent).Target; }
        throw new ArgumentException("parent was not of correct type for this field");
      }
      /// <summary>
      /// The value goes through the message's setter, so a null value throws ArgumentNullException
      /// there.
      /// </summary>
      public override void SetValue(object parent, TaggedLabelBase value) {
        if (parent == null) { throw new ArgumentNullException("parent"); }
        if (parent != null && typeof(DisableLoopbackManualRequest).IsAssignableFrom(parent.GetType())) { ((DisableLoopbackManualRequest)parent).Target = value; return; }
        if (parent != null && typeof(DisableLoopbackManualResponse).IsAssignableFrom(parent.GetType())) { ((DisableLoopbackManualResponse)parent).Target = value; return; }
        throw new ArgumentException("parent was not of correct type for this field");
      }
    }
    /// <summary>
    /// This descriptor covers a request-only field. Passing a response as parent reaches the
    /// ArgumentException.
    /// </summary>
    private sealed class ParamRequestFieldDescriptor : FieldDescriptor<ManualLoopbackParams> {
      public override string ShortName { get { return "Param"; } }
      public override string LongName { get { return "Param"; } }
      public override string Description { get { return "Loopback parameters"; } }
      
      public override ManualLoopbackParams GetValue(object parent) {
        if (parent == null) { throw new ArgumentNullException("parent"); }
        if (parent != null && typeof(DisableLoopbackManualRequest).IsAssignableFrom(parent.GetType())) { return ((DisableLoopbackManualRequest)parent).Param; }
        throw new ArgumentException("parent was not of correct type for this field");
      }
      /// <summary>
      /// A null value is rejected by the request's Param setter.
      /// </summary>
      public override void SetValue(object parent, ManualLoopbackParams value) {
        if (parent == null) { throw new ArgumentNullException("parent"); }
        if (parent != null && typeof(DisableLoopbackManualRequest).IsAssignableFrom(parent.GetType())) { ((DisableLoopbackManualRequest)parent).Param = value; return; }
        throw new ArgumentException("parent was not of correct type for this field");
      }
    }
  }
}
