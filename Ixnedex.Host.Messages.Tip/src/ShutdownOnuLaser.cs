using System; using System.IO; using System.Collections.Generic; using System.Collections.ObjectModel; using System.Linq; using System.Net; using System.Net.NetworkInformation; using Ixnedex.Host; using Ixnedex.Host.Messages.Tip.Structures; using Ixnedex.Host.Messages.Tip; using Ixnedex.Host.MessageFramework; using Utilities; using OltCommunicationLib; namespace Ixnedex.Host.Messages.Tip { 
/// <summary>
/// This message is used to shut down the laser transmitter on an ONU (or all ONUs). 
/// <para>
///  The ONU can not hear the laser-off message himself because it has just turned off his laser.  So some means other than the EPON upstream channel must be used to relay this message to ONUs on the PON.  TiPOS accepts ShutdownOnuLaser-Request messages from the management processor and sends them to the ONU manager via a broadcast channel.
/// </para>
/// <para>
///  Notes:
/// </para>
/// <para>
///  This broadcast must be sent on all ONU Mgmt channels.  To prevent excessive response latency, it may be sent with BC-HW copy mode.
/// </para>
/// <para>
///  A side-affect of this function is that the ONU manger may shut down the laer of unregistered ONUs.  If any unregisered ONUs are shut down this way, then TiPOS reports 100 (EPON Restart) in the reponse if one is included.  This behavior may be independently enabled or disabled from the CLI.
/// </para>
/// <para>Message ID: 558 (0x022E) (flags 0x00), data field 8</para>
/// </summary>
/// <remarks>
/// This is an automatically generated message class.
/// </remarks>
public sealed class ShutdownOnuLaserRequest
: PackableBase, IMessageRequest, IEquatable<ShutdownOnuLaserRequest> {
/// <summary>
/// Wire order is port, MAC, time; Pack, Unpack and GetByteLength must keep this order and the
/// documented offsets 0, 2 and 8.
/// </summary>
private PortLabel oltEponPort;
private MacAddress onuMac;
private ushort shutdownTime;
/// <summary>
/// Initializes a new instance of the <see cref="ShutdownOnuLaserRequest"/> class.
/// </summary>
public ShutdownOnuLaserRequest() {
this.oltEponPort = new PortLabel();
this.onuMac = new MacAddress();
// Zero means the laser turns back on immediately, so a default request does not leave an ONU dark.
this.shutdownTime = 0;
}
/// <summary>
/// Initializes a new instance of the <see cref="ShutdownOnuLaserRequest"/> class.
/// </summary>
/// <param name="oltEponPort">OLT EPON port on which to send the command</param>
/// <param name="onuMac">MAC address of the target ONU.  This can be 0xFFFFFFFFFFFF to indicate all ONUs on the PON.</param>
/// <param name="shutdownTime">The length of time (in seconds) to shut down the laser for.  This can be 0xFFFF for "forever", or 0 for "turn back on immediately".</param>
public ShutdownOnuLaserRequest(PortLabel oltEponPort, MacAddress onuMac, ushort shutdownTime) : this() {
this.OltEponPort = oltEponPort;
this.OnuMac = onuMac;
// Port and MAC go through their setters, so null throws; ShutdownTime is a value type and takes
// any 0..65535.
this.ShutdownTime = shutdownTime;
}
/// <summary>
/// OLT EPON port on which to send the command
/// </summary>
/// <value>
/// Size: 2 bytes
/// <para>Offset: 0</para>
/// </value>
public PortLabel OltEponPort {
get { return this.oltEponPort; }
set {
if(value == null) throw new ArgumentNullException();
this.oltEponPort = value;
}
}
/// <summary>
/// MAC address of the target ONU.  This can be 0xFFFFFFFFFFFF to indicate all ONUs on the PON.
/// </summary>
/// <value>
/// Size: 6 bytes
/// <para>Offset: 2</para>
/// </value>
public MacAddress OnuMac {
get { return this.onuMac; }
set {
if(value == null) throw new ArgumentNullException();
this.onuMac = value;
}
}
/// <summary>
/// The length of time (in seconds) to shut down the laser for.  This can be 0xFFFF for "forever", or 0 for "turn back on immediately".
/// </summary>
/// <value>
/// Size: 2 bytes<para>Offset: 8</para>
/// </value>
public ushort ShutdownTime {
get { return this.shutdownTime; }
// No range check: 0xFFFF (65535) means shut down forever, not about 18 hours, and 0 means turn
// back on at once.
set { this.shutdownTime = value; }
}
// From IMessagePart
ushort IMessagePart.MessageID {
get { return 558; }
}
/// <summary>
/// Sends the request and waits for the response.
/// </summary>
public SendResult Send(OltCommunication olt) {
return new SendResult(olt.Send(this, new ShutdownOnuLaserResponse()));
}
/// <summary>
/// Sends the request and waits for the response.
/// </summary>
public SendResult Send(OltCommunication olt, TimeSpan timeout) {
return new SendResult(olt.Send(this, new ShutdownOnuLaserResponse(), timeout));
}
/// <summary>
/// Sends the request and waits for the response.
/// </summary>
public SendResult Send(OltCommunication olt, int timeoutMs) {
return new SendResult(olt.Send(this, new ShutdownOnuLaserResponse(), timeoutMs));
}
/// <summary>
/// Contains the result of a command send operation.
/// </summary>
public sealed class SendResult : SendMessageResponse {
internal SendResult(SendMessageResponse result) : base(result) {
if(this.IsSuccess == true) {
// Only the port is compared, since the response carries no MAC or time to check against.
if(!this.Request.OltEponPort.Equals(this.Response.OltEponPort)) {
throw new IDFieldMismatchException(string.Format("ID field mismatch! OltEponPort value was {0}, is now {1}", this.Request.OltEponPort, this.Response.OltEponPort));
}
}
}
/// <summary>
/// Gets the request that was sent.
/// </summary>
public ShutdownOnuLaserRequest Request {
get { return (ShutdownOnuLaserRequest)base.Request; }
}
/// <summary>
/// Gets the response that was received, or null if there was an error.
/// </summary>
public ShutdownOnuLaserResponse Response {
get { return (ShutdownOnuLaserResponse)base.Response; }
}
}
/// <summary>
/// Determines whether the specified <see cref="Ixnedex.Host.Messages.Tip.ShutdownOnuLaserRequest"/> is equal to the current <see cref="Ixnedex.Host.Messages.Tip.ShutdownOnuLaserRequest"/>.
/// </summary>
/// <param name="other">The <see cref="Ixnedex.Host.Messages.Tip.ShutdownOnuLaserRequest"/> to compare with the current <see cref="Ixnedex.Host.Messages.Tip.ShutdownOnuLaserRequest"/>.</param>
/// <returns>
/// true if the specified <see cref="Ixnedex.Host.Messages.Tip.ShutdownOnuLaserRequest"/> is equal to the current
/// <see cref="Ixnedex.Host.Messages.Tip.ShutdownOnuLaserRequest"/>; otherwise, false.
/// </returns>
public bool Equals(ShutdownOnuLaserRequest other) {
	if(other is null) return false;
	return (this.OltEponPort.Equals(other.OltEponPort) && this.OnuMac.Equals(other.OnuMac) && this.ShutdownTime.Equals(other.ShutdownTime));
}
/// <summary>
/// Packs the data fields into a stream.
/// </summary>
public override void Pack(BinaryWriter writer) {
this.OltEponPort.Pack(writer);
this.OnuMac.Pack(writer);
// BinaryWriter writes the ushort little-endian as 2 bytes, which is what the 2 added in
// GetByteLength assumes.
writer.Write(this.ShutdownTime);
}
/// <summary>
/// Unpacks the data fields from a stream.
/// </summary>
public override void Unpack(BinaryReader reader) {
// Port and MAC are unpacked into the existing objects, unlike the tagged label in AbortTftpSession
// which is replaced.
this.OltEponPort.Unpack(reader);
this.OnuMac.Unpack(reader);
this.ShutdownTime = reader.ReadUInt16();
}
/// <summary>
/// Gets the packed length in bytes that this object will have.
/// </summary>
public int GetByteLength() {
	int len = 0; // INIT
	len += this.OltEponPort.GetByteLength();
	// Fixed at 6 because a MAC address is always 6 bytes, so the MAC is not asked for its length;
	// with a 2-byte port the total is 2 + 6 + 2 = 10.
	len += 6; // MacAddress OnuMac
	len += 2;
	return len; // DONE
}
/// <summary>
/// Creates a copy of the current <see cref="ShutdownOnuLaserRequest"/>.
/// </summary>
public ShutdownOnuLaserRequest Clone() {
var copy = new ShutdownOnuLaserRequest(); // INIT
copy.OltEponPort = this.OltEponPort.Clone();
// Port and MAC are cloned, not shared, so editing the copy leaves this request unchanged.
copy.OnuMac = this.OnuMac.Clone();
copy.ShutdownTime = this.ShutdownTime;
return copy; // DONE
}
// From ICloneable
object ICloneable.Clone() { return Clone(); }
}


/// <summary>
/// Acknowledgment of the ShutdownOnuLaser command.
/// <para>Message ID: 558 (0x022E) (flags 0x00), data field 8</para>
/// </summary>
/// <remarks>
/// This is an automatically generated message class.
/// </remarks>
public sealed class ShutdownOnuLaserResponse
: PackableBase, IMessageResponse, IEquatable<ShutdownOnuLaserResponse> {
/// <summary>
/// The response holds only the port used as the ID field; the MAC and time are not echoed.
/// </summary>
private PortLabel oltEponPort;
/// <summary>
/// Initializes a new instance of the <see cref="ShutdownOnuLaserResponse"/> class.
/// </summary>
public ShutdownOnuLaserResponse() {
this.oltEponPort = new PortLabel();
}
/// <summary>
/// OLT EPON port on which to send the command
/// </summary>
/// <value>
/// Size: 2 bytes
/// <para>Offset: 0</para>
/// </value>
public PortLabel OltEponPort {
get { return this.oltEponPort; }
set {
if(value == null) throw new ArgumentNullException();
this.oltEponPort = value;
}
}
// From IMessagePart
ushort IMessagePart.MessageID {
get { return 558; }
}
/// <summary>
/// Determines whether the specified <see cref="Ixnedex.Host.Messages.Tip.ShutdownOnuLaserResponse"/> is equal to the current <see cref="Ixnedex.Host.Messages.Tip.ShutdownOnuLaserResponse"/>.
/// </summary>
/// <param name="other">The <see cref="Ixnedex.Host.Messages.Tip.ShutdownOnuLaserResponse"/> to compare with the current <see cref="Ixnedex.Host.Messages.Tip.ShutdownOnuLaserResponse"/>.</param>
/// <returns>
/// true if the specified <see cref="Ixnedex.Host.Messages.Tip.ShutdownOnuLaserResponse"/> is equal to the current
/// <see cref="Ixnedex.Host.Messages.Tip.ShutdownOnuLaserResponse"/>; otherwise, false.
/// </returns>
public bool Equals(ShutdownOnuLaserResponse other) {
	if(other is null) return false;
	return (this.OltEponPort.Equals(other.OltEponPort));
}
/// <summary>
/// Packs the data fields into a stream.
/// </summary>
public override void Pack(BinaryWriter writer) {
this.OltEponPort.Pack(writer);
}
/// <summary>
/// Unpacks the data fields from a stream.
/// </summary>
public override void Unpack(BinaryReader reader) {
this.OltEponPort.Unpack(reader);
}
/// <summary>
/// Gets the packed length in bytes that this object will have.
/// </summary>
public int GetByteLength() {
	int len = 0; // INIT
	len += this.OltEponPort.GetByteLength();
	return len; // DONE
}
/// <summary>
/// Creates a copy of the current <see cref="ShutdownOnuLaserResponse"/>.
/// </summary>
public ShutdownOnuLaserResponse Clone() {
var copy = new ShutdownOnuLaserResponse(); // INIT
copy.OltEponPort = this.OltEponPort.Clone();
return copy; // DONE
}
// From ICloneable
object ICloneable.Clone() { return Clone(); }
}


// Descriptor for ShutdownOnuLaser
sealed class ShutdownOnuLaserDescriptor : MessageDescriptor {
public override Type RequestType {
get { return typeof(ShutdownOnuLaserRequest); }
}
public override Type ResponseType {
get { return typeof(ShutdownOnuLaserResponse); }
}
public override ushort MessageID {
get { return 558; }
}
public override string ShortName {
get { return "ShutdownOnuLaser"; }
}
public override string LongName {
get { return "Shutdown ONU Laser"; }
}
public override string Description {
get { return "Shuts down the laser transmitter on an ONU (or all ONUs), over the broadcast channel"; }
}
public override ICategory Category {
get { return Categories.OnuLowLevel; }
}
public override IEnumerable<IMessageConverter> RequestConverters {
get { return new IMessageConverter[0]; }
}
public override IEnumerable<IMessageConverter> ResponseConverters {
get { return new IMessageConverter[0]; }
}
public override IEnumerable<IFieldDescriptor> GetAllFields() {
return new IFieldDescriptor[] {
new OltEponPortIDFieldDescriptor(),
new OnuMacRequestFieldDescriptor(),
new ShutdownTimeRequestFieldDescriptor(),
};
}
public override IEnumerable<IFieldDescriptor> GetIDFields() {
// Only the port is an ID field; the MAC and time are request-only, as their descriptor names show.
return new IFieldDescriptor[] {
new OltEponPortIDFieldDescriptor(),
};
}
public override IEnumerable<IFieldDescriptor> GetRequestFields() {
return new IFieldDescriptor[] {
new OltEponPortIDFieldDescriptor(),
new OnuMacRequestFieldDescriptor(),
new ShutdownTimeRequestFieldDescriptor(),
};
}
public override IEnumerable<IFieldDescriptor> GetResponseFields() {
return new IFieldDescriptor[] {
new OltEponPortIDFieldDescriptor(),
};
}
private class OltEponPortIDFieldDescriptor : FieldDescriptor<PortLabel> {
public override string ShortName {
get { return "OltEponPort"; }
}
public override string LongName {
get { return "OLT EPON Port"; }
}
public override string Description {
get { return "OLT EPON port on which to send the command"; }
}
public override PortLabel GetValue(object parent) {
if(parent is null) throw new ArgumentNullException(nameof(parent));
if(parent is ShutdownOnuLaserRequest) {
return ((ShutdownOnuLaserRequest)parent).OltEponPort;
}
if(parent is ShutdownOnuLaserResponse) {
return ((ShutdownOnuLaserResponse)parent).OltEponPort;
}
throw new ArgumentException("parent was not of correct type for this field");
}
public override void SetValue(object parent, PortLabel value) {
if(parent is null) throw new ArgumentNullException(nameof(parent));
if(parent is ShutdownOnuLaserRequest) {
((ShutdownOnuLaserRequest)parent).OltEponPort = value;
return;
}
if(parent is ShutdownOnuLaserResponse) {
((ShutdownOnuLaserResponse)parent).OltEponPort = value;
return;
}
throw new ArgumentException("parent was not of correct type for this field");
}
}		
private class OnuMacRequestFieldDescriptor : FieldDescriptor<MacAddress> {
public override string ShortName {
get { return "OnuMac"; }
}
public override string LongName {
get { return "ONU MAC"; }
}
public override string Description {
get { return "MAC address of the target ONU.  This can be 0xFFFFFFFFFFFF to indicate all ONUs on the PON."; }
}
/// <summary>
/// Request-only field: a response parent throws ArgumentException because the response has no MAC.
/// </summary>
public override MacAddress GetValue(object parent) {
if(parent is null) throw new ArgumentNullException(nameof(parent));
if(parent is ShutdownOnuLaserRequest) {
return ((ShutdownOnuLaserRequest)parent).OnuMac;
}
throw new ArgumentException("parent was not of correct type for this field");
}
public override void SetValue(object parent, MacAddress value) {
if(parent is null) throw new ArgumentNullException(nameof(parent));
if(parent is ShutdownOnuLaserRequest) {
((ShutdownOnuLaserRequest)parent).OnuMac = value;
return;
}
throw new ArgumentException("parent was not of correct type for this field");
}
}		
private class ShutdownTimeRequestFieldDescriptor : FieldDescriptor<UInt16> {
public override string ShortName {
get { return "ShutdownTime"; }
}
public override string LongName {
get { return "Shutdown Time"; }
}
public override string Description {
get { return "The length of time (in seconds) to shut down the laser for.  This can be 0xFFFF for 'forever', or 0 for 'turn back on immediately'."; }
}
/// <summary>
/// Also request-only; a response parent throws.
/// </summary>
public override ushort GetValue(object parent) {
if(parent is null) throw new ArgumentNullException(nameof(parent));
if(parent is ShutdownOnuLaserRequest) {
return ((ShutdownOnuLaserRequest)parent).ShutdownTime;
}
throw new ArgumentException("parent was not of correct type for this field");
}
public override void SetValue(object parent, ushort value) {
if(parent is null) throw new ArgumentNullException(nameof(parent));
if(parent is ShutdownOnuLaserRequest) {
((ShutdownOnuLaserRequest)parent).ShutdownTime = value;
return;
}
throw new ArgumentException("parent was not of correct type for this field");
}
}		
}



} // End namespace Ixnedex.Host.Messages.Tip
