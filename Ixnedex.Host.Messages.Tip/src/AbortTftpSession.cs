using System; using System.IO; using System.Collections.Generic; using System.Collections.ObjectModel; using System.Linq; using System.Net; using System.Net.NetworkInformation; using Ixnedex.Host; using Ixnedex.Host.Messages.Tip.Structures; using Ixnedex.Host.Messages.Tip; using Ixnedex.Host.MessageFramework; using Utilities; using OltCommunicationLib; namespace Ixnedex.Host.Messages.Tip { 
/// <summary>
/// Aborts a TFTP upgrade session
/// <para>Message ID: 557 (0x022D) (flags 0x00), data field 7</para>
/// </summary>
/// <remarks>
/// This is an automatically generated message class.
/// </remarks>
public sealed class AbortTftpSessionRequest
: PackableBase, IMessageRequest, IEquatable<AbortTftpSessionRequest> {
/// <summary>
/// Never null: the default constructor seeds a placeholder label and the Device setter rejects
/// null, so Pack, Equals and Clone can dereference it without checks.
/// </summary>
private TaggedLabelBase device;
/// <summary>
/// Initializes a new instance of the <see cref="AbortTftpSessionRequest"/> class.
/// </summary>
public AbortTftpSessionRequest() {
// Starts as an unknown tagged label so that a request made by the parameterless constructor still
// packs and compares before Device is assigned.
this.device = new TaggedLabelUnknown();
}
/// <summary>
/// Initializes a new instance of the <see cref="AbortTftpSessionRequest"/> class.
/// </summary>
/// <param name="device">The device in question (tagged OLT or tagged ONU label)</param>
public AbortTftpSessionRequest(TaggedLabelBase device) : this() {
// Goes through the property rather than the field so a null device throws ArgumentNullException
// here instead of failing later in Pack.
this.Device = device;
}
/// <summary>
/// The device in question (tagged OLT or tagged ONU label)
/// </summary>
/// <value>
/// Size: Variable
/// </value>
public TaggedLabelBase Device {
get { return this.device; }
set {
if(value == null) throw new ArgumentNullException();
this.device = value;
}
}
// From IMessagePart
ushort IMessagePart.MessageID {
// Must match the descriptor's MessageID and the response's ID; all three are 557 and the framework
// pairs request and response by this number.
get { return 557; }
}
/// <summary>
/// Sends the request and waits for the response.
/// </summary>
public SendResult Send(OltCommunication olt) {
return new SendResult(olt.Send(this, new AbortTftpSessionResponse()));
}
/// <summary>
/// Sends the request and waits for the response.
/// </summary>
public SendResult Send(OltCommunication olt, TimeSpan timeout) {
return new SendResult(olt.Send(this, new AbortTftpSessionResponse(), timeout));
}
/// <summary>
/// Sends the request and waits for the response.
/// </summary>
public SendResult Send(OltCommunication olt, int timeoutMs) {
return new SendResult(olt.Send(this, new AbortTftpSessionResponse(), timeoutMs));
}
/// <summary>
/// Contains the result of a command send operation.
/// </summary>
public sealed class SendResult : SendMessageResponse {
internal SendResult(SendMessageResponse result) : base(result) {
// Only checked on success, because Response is null after an error and dereferencing it would
// throw.
if(this.IsSuccess == true) {
// Device is the ID field: a successful reply echoing a different device throws, so a caller never
// sees a reply for another device as its own.
if(!this.Request.Device.Equals(this.Response.Device)) {
throw new IDFieldMismatchException(string.Format("ID field mismatch! Device value was {0}, is now {1}", this.Request.Device, this.Response.Device));
}
}
}
/// <summary>
/// Gets the request that was sent.
/// </summary>
public AbortTftpSessionRequest Request {
get { return (AbortTftpSessionRequest)base.Request; }
}
/// <summary>
/// Gets the response that was received, or null if there was an error.
/// </summary>
public AbortTftpSessionResponse Response {
get { return (AbortTftpSessionResponse)base.Response; }
}
}
/// <summary>
/// Determines whether the specified <see cref="Ixnedex.Host.Messages.Tip.AbortTftpSessionRequest"/> is equal to the current <see cref="Ixnedex.Host.Messages.Tip.AbortTftpSessionRequest"/>.
/// </summary>
/// <param name="other">The <see cref="Ixnedex.Host.Messages.Tip.AbortTftpSessionRequest"/> to compare with the current <see cref="Ixnedex.Host.Messages.Tip.AbortTftpSessionRequest"/>.</param>
/// <returns>
/// true if the specified <see cref="Ixnedex.Host.Messages.Tip.AbortTftpSessionRequest"/> is equal to the current
/// <see cref="Ixnedex.Host.Messages.Tip.AbortTftpSessionRequest"/>; otherwise, false.
/// </returns>
public bool Equals(AbortTftpSessionRequest other) {
	if(other is null) return false;
	// Device is the only field, so two requests for the same device compare equal.
	return (this.Device.Equals(other.Device));
}
/// <summary>
/// Packs the data fields into a stream.
/// </summary>
public override void Pack(BinaryWriter writer) {
this.Device.Pack(writer);
}
/// <summary>
/// Unpacks the data fields from a stream.
/// </summary>
public override void Unpack(BinaryReader reader) {
// Replaces the label instead of unpacking into the current one, because the static unpack picks
// the concrete tagged label type from the stream.
this.Device = TaggedLabelBase.StaticUnpack(reader);
}
/// <summary>
/// Gets the packed length in bytes that this object will have.
/// </summary>
public int GetByteLength() {
	int len = 0; // INIT
	// The label is variable length, so the size is asked of the label rather than fixed.
	len += this.Device.GetByteLength();
	return len; // DONE
}
/// <summary>
/// Creates a copy of the current <see cref="AbortTftpSessionRequest"/>.
/// </summary>
public AbortTftpSessionRequest Clone() {
var copy = new AbortTftpSessionRequest(); // INIT
// Deep copy: the clone gets its own label, so changing one message's Device never reaches the
// other.
copy.Device = (TaggedLabelBase)this.Device.Clone();
return copy; // DONE
}
// From ICloneable
object ICloneable.Clone() { return Clone(); }
}


/// <summary>
/// Acknowledgment of the AbortTftpSession command.
/// <para>Message ID: 557 (0x022D) (flags 0x00), data field 7</para>
/// </summary>
/// <remarks>
/// This is an automatically generated message class.
/// </remarks>
public sealed class AbortTftpSessionResponse
: PackableBase, IMessageResponse, IEquatable<AbortTftpSessionResponse> {
/// <summary>
/// Same rule as the request: never null, seeded with an unknown label.
/// </summary>
private TaggedLabelBase device;
/// <summary>
/// Initializes a new instance of the <see cref="AbortTftpSessionResponse"/> class.
/// </summary>
public AbortTftpSessionResponse() {
this.device = new TaggedLabelUnknown();
}
/// <summary>
/// The device in question (tagged OLT or tagged ONU label)
/// </summary>
/// <value>
/// Size: Variable
/// </value>
public TaggedLabelBase Device {
get { return this.device; }
set {
if(value == null) throw new ArgumentNullException();
this.device = value;
}
}
// From IMessagePart
ushort IMessagePart.MessageID {
get { return 557; }
}
/// <summary>
/// Determines whether the specified <see cref="Ixnedex.Host.Messages.Tip.AbortTftpSessionResponse"/> is equal to the current <see cref="Ixnedex.Host.Messages.Tip.AbortTftpSessionResponse"/>.
/// </summary>
/// <param name="other">The <see cref="Ixnedex.Host.Messages.Tip.AbortTftpSessionResponse"/> to compare with the current <see cref="Ixnedex.Host.Messages.Tip.AbortTftpSessionResponse"/>.</param>
/// <returns>
/// true if the specified <see cref="Ixnedex.Host.Messages.Tip.AbortTftpSessionResponse"/> is equal to the current
/// <see cref="Ixnedex.Host.Messages.Tip.AbortTftpSessionResponse"/>; otherwise, false.
/// </returns>
public bool Equals(AbortTftpSessionResponse other) {
	if(other is null) return false;
	return (this.Device.Equals(other.Device));
}
/// <summary>
/// Packs the data fields into a stream.
/// </summary>
public override void Pack(BinaryWriter writer) {
this.Device.Pack(writer);
}
/// <summary>
/// Unpacks the data fields from a stream.
/// </summary>
public override void Unpack(BinaryReader reader) {
// The echoed device is read with the same static unpack as the request, so SendResult's comparison
// sees matching label types.
this.Device = TaggedLabelBase.StaticUnpack(reader);
}
/// <summary>
/// Gets the packed length in bytes that this object will have.
/// </summary>
public int GetByteLength() {
	int len = 0; // INIT
	len += this.Device.GetByteLength();
	return len; // DONE
}
/// <summary>
/// Creates a copy of the current <see cref="AbortTftpSessionResponse"/>.
/// </summary>
public AbortTftpSessionResponse Clone() {
var copy = new AbortTftpSessionResponse(); // INIT
copy.Device = (TaggedLabelBase)this.Device.Clone();
return copy; // DONE
}
// From ICloneable
object ICloneable.Clone() { return Clone(); }
}


// Descriptor for AbortTftpSession
sealed class AbortTftpSessionDescriptor : MessageDescriptor {
public override Type RequestType {
get { return typeof(AbortTftpSessionRequest); }
}
public override Type ResponseType {
get { return typeof(AbortTftpSessionResponse); }
}
public override ushort MessageID {
get { return 557; }
}
public override string ShortName {
get { return "AbortTftpSession"; }
}
public override string LongName {
get { return "Abort TFTP Session"; }
}
public override string Description {
get { return "Aborts a TFTP upgrade session"; }
}
public override ICategory Category {
get { return Categories.Tftp; }
}
public override IEnumerable<IMessageConverter> RequestConverters {
get { return new IMessageConverter[0]; }
}
public override IEnumerable<IMessageConverter> ResponseConverters {
get { return new IMessageConverter[0]; }
}
public override IEnumerable<IFieldDescriptor> GetAllFields() {
// Device appears in every list because it is both the only data field and the ID field, present in
// request and response alike.
return new IFieldDescriptor[] {
new DeviceIDFieldDescriptor(),
};
}
public override IEnumerable<IFieldDescriptor> GetIDFields() {
return new IFieldDescriptor[] {
new DeviceIDFieldDescriptor(),
};
}
public override IEnumerable<IFieldDescriptor> GetRequestFields() {
return new IFieldDescriptor[] {
new DeviceIDFieldDescriptor(),
};
}
public override IEnumerable<IFieldDescriptor> GetResponseFields() {
return new IFieldDescriptor[] {
new DeviceIDFieldDescriptor(),
};
}
private class DeviceIDFieldDescriptor : FieldDescriptor<TaggedLabelBase> {
public override string ShortName {
get { return "Device"; }
}
public override string LongName {
get { return "Device"; }
}
public override string Description {
get { return "The device in question (tagged OLT or tagged ONU label)"; }
}
/// <summary>
/// Shared by request and response; any other parent type throws ArgumentException rather than
/// returning a default.
/// </summary>
public override TaggedLabelBase GetValue(object parent) {
if(parent is null) throw new ArgumentNullException(nameof(parent));
if(parent is AbortTftpSessionRequest) {
return ((AbortTftpSessionRequest)parent).Device;
}
if(parent is AbortTftpSessionResponse) {
return ((AbortTftpSessionResponse)parent).Device;
}
throw new ArgumentException("parent was not of correct type for this field");
}
public override void SetValue(object parent, TaggedLabelBase value) {
if(parent is null) throw new ArgumentNullException(nameof(parent));
if(parent is AbortTftpSessionRequest) {
((AbortTftpSessionRequest)parent).Device = value;
return;
}
if(parent is AbortTftpSessionResponse) {
((AbortTftpSessionResponse)parent).Device = value;
return;
}
throw new ArgumentException("parent was not of correct type for this field");
}
}		
}



} // End namespace Ixnedex.Host.Messages.Tip
