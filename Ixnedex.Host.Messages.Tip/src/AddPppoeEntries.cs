using System; using System.IO; using System.Collections.Generic; using System.Collections.ObjectModel; using System.Linq; using System.Net; using System.Net.NetworkInformation; using Ixnedex.Host; using Ixnedex.Host.Messages.Tip.Structures; using Ixnedex.Host.Messages.Tip; using Ixnedex.Host.MessageFramework; using Utilities; using OltCommunicationLib; namespace Ixnedex.Host.Messages.Tip { 
/// <summary>
/// Add PPPoE filter entries to a destination.  These entries are used to filter bilateral PPPoE-to-host traffic.
/// <para>Message ID: 560 (0x0230) (flags 0x00), data field 9</para>
/// </summary>
/// <remarks>
/// This is an automatically generated message class.
/// </remarks>
public sealed class AddPppoeEntriesRequest
: PackableBase, IMessageRequest, IEquatable<AddPppoeEntriesRequest> {
private ushort destID;
/// <summary>
/// Replaced through the Entries setter only when the new list has the same minimum and maximum
/// bounds, so the limits set here stay in force.
/// </summary>
private BoundedList<DestPppoeEntry> entries;
/// <summary>
/// Initializes a new instance of the <see cref="AddPppoeEntriesRequest"/> class.
/// </summary>
public AddPppoeEntriesRequest() {
this.destID = 0;
this.entries = new BoundedList<DestPppoeEntry>();
}
/// <summary>
/// Initializes a new instance of the <see cref="AddPppoeEntriesRequest"/> class.
/// </summary>
/// <param name="destID">Destination ID (for dynamic entries this will usually be 0 for the default entry).</param>
/// <param name="entries">PPPoE filter entries to be added</param>
public AddPppoeEntriesRequest(ushort destID, IEnumerable<DestPppoeEntry> entries) : this() {
this.DestID = destID;
// Appends to the empty list the default constructor made, so the caller's collection is copied in,
// not kept.
this.Entries.AddRange(entries);
}
/// <summary>
/// Destination ID (for dynamic entries this will usually be 0 for the default entry).
/// </summary>
/// <value>
/// Size: 2 bytes
/// <para>Offset: 0</para>
/// </value>
public ushort DestID {
get { return this.destID; }
set { this.destID = value; }
}
/// <value>Prefixed with 2-byte length</value>
public ushort EntriesCount {
// Cast to ushort: above 65535 entries the count wraps, for example 65536 packs as 0, and the
// header no longer matches the entries written.
get { return (ushort)this.Entries.Count; }
}
/// <summary>
/// PPPoE filter entries to be added
/// </summary>
/// <value>
/// Size: 2 bytes length field, plus...
/// <para>Min/Max Quantity: 1 to no limit</para>
/// </value>
public BoundedList<DestPppoeEntry> Entries {
get { return this.entries; }
set {
if(value == null) throw new ArgumentNullException();
// Guards the bounds, so Clone and ToGetResponse can only assign lists built with the same limits.
if(value.MinimumEntries != this.entries.MinimumEntries || value.MaximumEntries != this.entries.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
this.entries = value;
}
}
// From IMessagePart
ushort IMessagePart.MessageID {
get { return 560; }
}
/// <summary>
/// Sends the request and waits for the response.
/// </summary>
public SendResult Send(OltCommunication olt) {
return new SendResult(olt.Send(this, new AddPppoeEntriesResponse()));
}
/// <summary>
/// Sends the request and waits for the response.
/// </summary>
public SendResult Send(OltCommunication olt, TimeSpan timeout) {
return new SendResult(olt.Send(this, new AddPppoeEntriesResponse(), timeout));
}
/// <summary>
/// Sends the request and waits for the response.
/// </summary>
public SendResult Send(OltCommunication olt, int timeoutMs) {
return new SendResult(olt.Send(this, new AddPppoeEntriesResponse(), timeoutMs));
}
/// <summary>
/// Contains the result of a command send operation.
/// </summary>
public sealed class SendResult : SendMessageResponse {
internal SendResult(SendMessageResponse result) : base(result) {
if(this.IsSuccess == true) {
// DestID is the ID field; the entries are not checked against the reply.
if(!this.Request.DestID.Equals(this.Response.DestID)) {
throw new IDFieldMismatchException(string.Format("ID field mismatch! DestID value was {0}, is now {1}", this.Request.DestID, this.Response.DestID));
}
}
}
/// <summary>
/// Gets the request that was sent.
/// </summary>
public AddPppoeEntriesRequest Request {
get { return (AddPppoeEntriesRequest)base.Request; }
}
/// <summary>
/// Gets the response that was received, or null if there was an error.
/// </summary>
public AddPppoeEntriesResponse Response {
get { return (AddPppoeEntriesResponse)base.Response; }
}
}
/// <summary>
/// Determines whether the specified <see cref="Ixnedex.Host.Messages.Tip.AddPppoeEntriesRequest"/> is equal to the current <see cref="Ixnedex.Host.Messages.Tip.AddPppoeEntriesRequest"/>.
/// </summary>
/// <param name="other">The <see cref="Ixnedex.Host.Messages.Tip.AddPppoeEntriesRequest"/> to compare with the current <see cref="Ixnedex.Host.Messages.Tip.AddPppoeEntriesRequest"/>.</param>
/// <returns>
/// true if the specified <see cref="Ixnedex.Host.Messages.Tip.AddPppoeEntriesRequest"/> is equal to the current
/// <see cref="Ixnedex.Host.Messages.Tip.AddPppoeEntriesRequest"/>; otherwise, false.
/// </returns>
public bool Equals(AddPppoeEntriesRequest other) {
	if(other is null) return false;
	// Entries are compared item by item with EntriesEqual, not by list reference.
	return (this.DestID.Equals(other.DestID) && this.Entries.EntriesEqual(other.Entries));
}
/// <summary>
/// Packs the data fields into a stream.
/// </summary>
public override void Pack(BinaryWriter writer) {
writer.Write(this.DestID);
// The 2-byte count comes before the entries so Unpack knows how many to read; an empty list packs
// as count 0 with nothing after it.
writer.Write(this.EntriesCount);
for(int i0 = 0; i0 < this.Entries.Count; i0++) {
this.Entries[i0].Pack(writer);
}
}
/// <summary>
/// Unpacks the data fields from a stream.
/// </summary>
public override void Unpack(BinaryReader reader) {
this.DestID = reader.ReadUInt16();
ushort EntriesCount = reader.ReadUInt16();
// Cleared first so unpacking into a used message replaces the old entries instead of adding to
// them.
this.Entries.Clear();
// Reads exactly the header count; a short stream makes an entry's Unpack throw partway, leaving
// the entries read so far in the list.
while(this.Entries.Count < EntriesCount) {
var newObj0 = new DestPppoeEntry();
newObj0.Unpack(reader);
this.Entries.Add(newObj0);
}
}
/// <summary>
/// Gets the packed length in bytes that this object will have.
/// </summary>
public int GetByteLength() {
	int len = 0; // INIT
	len += 2;
	// The two 2-byte fixed fields are DestID and the entry count; for example, 3 entries of 8
	// bytes give 2 + 2 + 24 = 28.
	len += 2;
	for(int i0 = 0; i0 < this.Entries.Count; i0++) {
		len += this.Entries[i0].GetByteLength();
	}
	return len; // DONE
}
/// <summary>
/// Creates a copy of the current <see cref="AddPppoeEntriesRequest"/>.
/// </summary>
public AddPppoeEntriesRequest Clone() {
var copy = new AddPppoeEntriesRequest(); // INIT
copy.DestID = this.DestID;
copy.Entries = this.Entries.Clone();
return copy; // DONE
}
// From ICloneable
object ICloneable.Clone() { return Clone(); }
/// <summary>
/// Creates a 'GetPppoeEntriesResponse" message which is a copy of this message.  The 'GetPppoeEntries' request has the same response format as this message request format.
/// </summary>
public GetPppoeEntriesResponse ToGetResponse() {
var newMessage = new GetPppoeEntriesResponse(); // INIT
newMessage.DestID = this.DestID;
// Cloned so the Get response and this request do not share one list; Entries' setter requires both
// message types to use the same bounds.
newMessage.Entries = this.Entries.Clone();
return newMessage; // DONE
}
}


}
