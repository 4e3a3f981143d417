using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageFramework.Converter;
// Might not be used.
#pragma warning disable 0168
// Might not be used.
#pragma warning disable 0219
namespace Ixnedex.Host.Messages.Version1 {
	/// <summary>
	/// Request class for the L3 Get DHCP Static Entries message
	/// </summary>
	public  class GetL3DhcpStaticEntriesRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetL3DhcpStaticEntriesRequest> {
		private Structures.LogLink target;
		/// <summary>
		/// Default constructor for GetL3DhcpStaticEntriesRequest
		/// </summary>
		public GetL3DhcpStaticEntriesRequest() {
			target = new Structures.LogLink();
		}
		/// <summary>
		/// Full constructor for GetL3DhcpStaticEntriesRequest
		/// </summary>
		/// <param name="target">Target OLT logical link</param>
		public GetL3DhcpStaticEntriesRequest(Structures.LogLink target) : this() {
			this.Target = target;
		}
		/// <summary>
		/// Target OLT logical link
		/// </summary>
		public Structures.LogLink Target {
			get { return target; }
			set {
				// Assigning the same instance returns early, so no change event is raised. The
				// null check comes after this comparison, so a null value is rejected only when it
				// differs from the current Target.
				if(value==Target) return;
				if(value==null) throw new ArgumentNullException();
				target=value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}
		/// <summary>
		/// The request and the response report the same ID, 0x00b0, and the descriptor registers
		/// this pair under that ID. Change all three together.
		/// </summary>
		ushort IMessagePart.MessageID {
			get { return 0x00b0; }
		}
		/// <summary>
		/// Used to send the request with the specified OLT communication and do automatic response processing
		/// </summary>
		/// <param name="olt">OLT communication to use to send the request</param>
		/// <returns>Result of the send attempt</returns>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt) {
			// A new, empty response object is passed for each send. The framework fills it from
			// the reply, and SendResult then checks that its Target matches.
			return new SendResult(olt.Send(this,new GetL3DhcpStaticEntriesResponse()));
		}
		/// <summary>
		/// Used to send the request with the specified OLT communication and do automatic response processing
		/// </summary>
		/// <param name="olt">OLT communication to use to send the request</param>
		/// <returns>Result of the send attempt</returns>
		/// <exception cref="MessageIOException">If the message fails to send properly due to IO issues</exception>
		/// <exception cref="OltReportedFailureException">If the OLT reports a failure of some kind. Inner exception will be more specific (see <seealso cref="OLTInvalidIDException"/>)</exception>
		/// <exception cref="MessageSendFailedException">If the send fails due to a failure to build the request based on the current property values</exception>
		/// <exception cref="ResponseMessageUnpackException">If the response message fails to unpack</exception>
		public SendResult Send(OltCommunicationLib.OltCommunication olt) {
			SendResult res=TrySend(olt);
			// Send is the throwing form of TrySend. The same result is returned when no error was
			// recorded.
			res.ThrowErrorExceptions();
			return res;
		}
		/// <summary>
		/// Used to send the request with the specified OLT communication and do automatic response processing with the specified timeout
		/// </summary>
		/// <param name="olt">OLT communication to use to send the request</param>
		/// <param name="timeout">The timeout to wait for a response.</param>
		/// <returns>Result of the send attempt</returns>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt,TimeSpan timeout) {
			return new SendResult(olt.Send(this,new GetL3DhcpStaticEntriesResponse(),timeout));
		}
		/// <summary>
		/// Used to send the request with the specified OLT communication and do automatic response processing with the specified timeout
		/// </summary>
		/// <param name="olt">OLT communication to use to send the request</param>
		/// <param name="timeout">The timeout to wait for a response.</param>
		/// <returns>Result of the send attempt</returns>
		/// <exception cref="MessageIOException">If the message fails to send properly due to IO issues</exception>
		/// <exception cref="OltReportedFailureException">If the OLT reports a failure of some kind. Inner exception will be more specific (see <seealso cref="OLTInvalidIDException"/>)</exception>
		/// <exception cref="MessageSendFailedException">If the send fails due to a failure to build the request based on the current property values</exception>
		/// <exception cref="ResponseMessageUnpackException">If the response message fails to unpack</exception>
		/// <exception cref="TimeoutException">If the timeout expires waiting for a response</exception>
		public SendResult Send(OltCommunicationLib.OltCommunication olt,TimeSpan timeout) {
			SendResult res=TrySend(olt,timeout);
			res.ThrowErrorExceptions();
			return res;
		}
		/// <summary>
		/// Used to send the request with the specified OLT communication and do automatic response processing with the specified timeout
		/// </summary>
		/// <param name="olt">OLT communication to use to send the request</param>
		/// <param name="timeoutMs">The timeout to wait for a response. in milliseconds</param>
		/// <returns>Result of the send attempt</returns>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt,int timeoutMs) {
			return new SendResult(olt.Send(this,new GetL3DhcpStaticEntriesResponse(),timeoutMs));
		}
		/// <summary>
		/// Used to send the request with the specified OLT communication and do automatic response processing with the specified timeout
		/// </summary>
		/// <param name="olt">OLT communication to use to send the request</param>
		/// <param name="timeoutMs">The timeout to wait for a response. in milliseconds</param>
		/// <returns>Result of the send attempt</returns>
		/// <exception cref="TimeoutException">If the timeout expires waiting for a response</exception>
		/// <exception cref="MessageIOException">If the message fails to send properly due to IO issues</exception>
		/// <exception cref="OltReportedFailureException">If the OLT reports a failure of some kind. Inner exception will be more specific (see <seealso cref="OLTInvalidIDException"/>)</exception>
		/// <exception cref="MessageSendFailedException">If the send fails due to a failure to build the request based on the current property values</exception>
		/// <exception cref="ResponseMessageUnpackException">If the response message fails to unpack</exception>
		public SendResult Send(OltCommunicationLib.OltCommunication olt,int timeoutMs) {
			SendResult res=TrySend(olt,timeoutMs);
			res.ThrowErrorExceptions();
			return res;
		}
		/// <summary>
		/// Compares another object to this one for equality
		/// </summary>
		/// <param name="other">Other object to compare</param>
		/// <returns>True if the two objects have equal values for all of their members</returns>
		public bool Equals(GetL3DhcpStaticEntriesRequest other) {
			// Fields are compared in wire order, and the first difference decides the result.
			if(other==null) return false;
			if(!Target.Equals(other.Target)) return false;
			return true;
		}
		/// <summary>
		/// Packs this message into the specified writer. Used by send and receive methods.
		/// </summary>
		/// <param name="writer">Writer to pack the message into</param>
		public override void Pack(BinaryWriter writer) {
			Target.Pack(writer);
		}
		/// <summary>
		/// Unpacks from a reader to create a message. Used by send and receive methods.
		/// </summary>
		/// <param name="reader">Reader to unpack this message from</param>
		/// <exception cref="MessageUnpackException">If a the fields of the message fail unpack</exception>
		public override void Unpack(BinaryReader reader) {
			try {
				Target.Unpack(reader);
			}catch(MessageUnpackException ex) {
				throw new MessageUnpackException("Target",ex.FailurePath);
			}
		}
		/// <summary>
		/// GetByteLength implementation
		/// </summary>
		/// <returns>Byte length</returns>
		public virtual int GetByteLength() {
			int ret=0;
			ret+=10;
			return ret;
		}
		/// <summary>
		/// Clone implementation
		/// </summary>
		/// <returns>Clone</returns>
		public GetL3DhcpStaticEntriesRequest Clone() {
			GetL3DhcpStaticEntriesRequest msg=new GetL3DhcpStaticEntriesRequest();
			// Target is cloned so that the copy and the original do not share one mutable link
			// object.
			msg.Target=Target.Clone();
			return msg;
		}
		object ICloneable.Clone() {
			return Clone();
		}
		/// <summary>
		/// Send result
		/// </summary>
		public class SendResult : OltCommunicationLib.SendMessageResponse {
			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="result">Source response</param>
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result) {
				// The check runs only on a successful exchange. A reply whose Target differs from
				// the one requested is rejected with IDFieldMismatchException, here in the
				// constructor, so callers never receive a result for the wrong link.
				if(IsSuccess) {
					// The message shows both values so a mismatch can be traced to the link that
					// was requested and the link that answered.
					if(!Request.Target.Equals(Response.Target)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}",Request.Target,Response.Target));
				}
			}
			/// <summary>
			/// Request message
			/// </summary>
			public new  GetL3DhcpStaticEntriesRequest Request {
				get { return (GetL3DhcpStaticEntriesRequest)base.Request; }
			}
			/// <summary>
			/// Response message
			/// </summary>
			public new  GetL3DhcpStaticEntriesResponse Response {
				get { return (GetL3DhcpStaticEntriesResponse)base.Response; }
			}
		}
	}
	/// <summary>
	/// Response class for the L3 Get DHCP Static Entries message
	/// </summary>
	public  class GetL3DhcpStaticEntriesResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetL3DhcpStaticEntriesResponse> {
		/// <summary>
		/// Holds the parsed reply. Target identifies the link, and Entries holds the static entries
		/// in wire order.
		/// </summary>
		private Structures.LogLink target;
		private ushort reserved;
		private BoundedList<Structures.OltL3EntryData> entries;
		/// <summary>
		/// Default constructor for GetL3DhcpStaticEntriesResponse
		/// </summary>
		public GetL3DhcpStaticEntriesResponse() {
			target = new Structures.LogLink();
			reserved = 0;
			entries=new BoundedList<Structures.OltL3EntryData>();
		}
		/// <summary>
		/// Target OLT logical link
		/// </summary>
		public Structures.LogLink Target {
			get { return target; }
			set {
				if(value==Target) return;
				if(value==null) throw new ArgumentNullException();
				target=value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}
		/// <summary>
		/// Reserved -- do not use
		/// </summary>
		public ushort Reserved {
			get { return reserved; }
			set {
				if(value==Reserved) return;
				reserved=value;
				OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
			}
		}
		/// <summary>
		/// Number of elements in Entries
		/// </summary>
		public  ushort EntriesCount {
			// The count is not stored. It is always derived from the list, so Pack writes the
			// count and the element loop from the same list and they cannot disagree.
			get { return (ushort)Entries.Count; }
		}
		/// <summary>
		/// Dynamic entries
		/// </summary>
		public BoundedList<Structures.OltL3EntryData> Entries {
			get { return entries; }
			set {
				if(value==Entries) return;
				if(value==null) throw new ArgumentNullException();
				// A replacement list must have the same MinimumEntries and MaximumEntries as the
				// current one. This keeps the bounds of Entries fixed for the life of the object,
				// so TryGet and Clone can assign lists across objects only when their bounds
				// agree.
				if(value.MinimumEntries!=entries.MinimumEntries || value.MaximumEntries!=entries.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				entries=value;
				OnPropertyChanged(new PropertyChangedEventArgs("Entries"));
			}
		}
		/// <summary>
		/// This must equal the request's ID and the descriptor's ID.
		/// </summary>
		ushort IMessagePart.MessageID {
			get { return 0x00b0; }
		}
		/// <summary>
		/// Compares another object to this one for equality
		/// </summary>
		/// <param name="other">Other object to compare</param>
		/// <returns>True if the two objects have equal values for all of their members</returns>
		public bool Equals(GetL3DhcpStaticEntriesResponse other) {
			if(other==null) return false;
			if(!Target.Equals(other.Target)) return false;
			if(!Reserved.Equals(other.Reserved)) return false;
			// Lists are compared by their elements through EntriesEqual, not by reference.
			if(!Entries.EntriesEqual(other.Entries)) return false;
			return true;
		}
		/// <summary>
		/// Packs this message into the specified writer. Used by send and receive methods.
		/// </summary>
		/// <param name="writer">Writer to pack the message into</param>
		public override void Pack(BinaryWriter writer) {
			Target.Pack(writer);
			writer.Write((System.UInt16)Reserved);
			// The count goes on the wire before the elements, because Unpack reads this 16-bit
			// value first to know how many 20-byte entries follow.
			writer.Write((System.UInt16)EntriesCount);
			for(int i=0;i<Entries.Count;i++) Entries[i].Pack(writer);
		}
		/// <summary>
		/// Unpacks from a reader to create a message. Used by send and receive methods.
		/// </summary>
		/// <param name="reader">Reader to unpack this message from</param>
		/// <exception cref="MessageUnpackException">If a the fields of the message fail unpack</exception>
		public override void Unpack(BinaryReader reader) {
			try {
				Target.Unpack(reader);
			}catch(MessageUnpackException ex) {
				throw new MessageUnpackException("Target",ex.FailurePath);
			}
			try {
				Reserved=reader.ReadUInt16();
			}catch(Exception) {
				throw new MessageUnpackException("Reserved");}
			// The count is read into a local variable instead of a property, because EntriesCount
			// has no setter. The loop below rebuilds the list until it reaches this count.
			ushort inEntries=0;
			try {
				inEntries=reader.ReadUInt16();
			}catch(Exception) {
				throw new MessageUnpackException("EntriesCount");}
			try {
				// The list is cleared first so that unpacking into a reused object replaces the
				// old entries instead of appending to them. If an element fails part way, the list
				// keeps the elements already read, and the error is reported under "Entries".
				Entries.Clear();
				// A count of zero reads no element bytes and leaves Entries empty.
				while(Entries.Count<inEntries) {
					Structures.OltL3EntryData ltemp=new Structures.OltL3EntryData();
					ltemp.Unpack(reader);
					Entries.Add(ltemp);
				}
			}catch(MessageUnpackException ex) {
				throw new MessageUnpackException("Entries",ex.FailurePath);
			}
		}
		/// <summary>
		/// GetByteLength implementation
		/// </summary>
		/// <returns>Byte length</returns>
		public virtual int GetByteLength() {
			int ret=0;
			ret+=10;
			ret+=2;
			ret+=2;
			ret+=20*Entries.Count;
			return ret;
		}
		/// <summary>
		/// Clone implementation
		/// </summary>
		/// <returns>Clone</returns>
		public GetL3DhcpStaticEntriesResponse Clone() {
			GetL3DhcpStaticEntriesResponse msg=new GetL3DhcpStaticEntriesResponse();
			msg.Target=Target.Clone();
			msg.Reserved=Reserved;
			msg.Entries=Entries.Clone();
			return msg;
		}
		object ICloneable.Clone() {
			return Clone();
		}
	}
#region Descriptor
	internal class GetL3DhcpStaticEntriesDescriptor : MessageDescriptor {
		/// <summary>
		/// This ties the request and response types to message ID 0x00b0 and to the Layer3 category
		/// used by generic tools.
		/// </summary>
		public GetL3DhcpStaticEntriesDescriptor() : base (typeof(GetL3DhcpStaticEntriesRequest),typeof(GetL3DhcpStaticEntriesResponse), 0x00b0, "GetL3DhcpStaticEntries", "L3 Get DHCP Static Entries", 
			"Get OLT L3 static entries",
			Categories.Layer3) {
		}
		public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[]{
		};}}
		public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[]{
		};}}
		public override IEnumerable<IFieldDescriptor> GetAllFields() {
			return new IFieldDescriptor[]{
				new GetL3DhcpStaticEntries_IDField_TargetFieldDescriptor(),
				new GetL3DhcpStaticEntries_Response_ReservedFieldDescriptor(),
				new GetL3DhcpStaticEntries_Response_EntriesCountFieldDescriptor(),
				new GetL3DhcpStaticEntries_Response_EntriesFieldDescriptor()};
		}
		/// <summary>
		/// Target is the only ID field. It is the value SendResult compares between the request and
		/// the reply.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() {
			return new IFieldDescriptor[]{
				new GetL3DhcpStaticEntries_IDField_TargetFieldDescriptor()};
		}
		/// <summary>
		/// The request carries only Target. Reserved, EntriesCount and Entries exist only in the
		/// response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			return new IFieldDescriptor[]{
				new GetL3DhcpStaticEntries_IDField_TargetFieldDescriptor()};
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
			return new IFieldDescriptor[]{
				new GetL3DhcpStaticEntries_IDField_TargetFieldDescriptor(),
				new GetL3DhcpStaticEntries_Response_ReservedFieldDescriptor(),
				new GetL3DhcpStaticEntries_Response_EntriesCountFieldDescriptor(),
				new GetL3DhcpStaticEntries_Response_EntriesFieldDescriptor()};
		}
	}
	internal class GetL3DhcpStaticEntries_IDField_TargetFieldDescriptor : FieldDescriptor<Structures.LogLink,GetL3DhcpStaticEntriesRequest,GetL3DhcpStaticEntriesResponse> {
		public GetL3DhcpStaticEntries_IDField_TargetFieldDescriptor() : base("Target","Target","Target OLT logical link"){
		
		}
		public  override Structures.LogLink  GetValue (GetL3DhcpStaticEntriesRequest parent) { return parent.Target; }
		public override void SetValue(GetL3DhcpStaticEntriesRequest parent, Structures.LogLink value) { parent.Target=value;}
		public  override Structures.LogLink  GetValue (GetL3DhcpStaticEntriesResponse parent) { return parent.Target; }
		public override void SetValue(GetL3DhcpStaticEntriesResponse parent, Structures.LogLink value) { parent.Target=value;}
	}
	internal class GetL3DhcpStaticEntries_Response_ReservedFieldDescriptor : FieldDescriptor<ushort,GetL3DhcpStaticEntriesResponse> {
		public GetL3DhcpStaticEntries_Response_ReservedFieldDescriptor() : base("Reserved","Reserved","Reserved -- do not use"){
		
		}
		public  override ushort  GetValue (GetL3DhcpStaticEntriesResponse parent) { return parent.Reserved; }
		public override void SetValue(GetL3DhcpStaticEntriesResponse parent, ushort value) { parent.Reserved=value;}
	}
	internal class GetL3DhcpStaticEntries_Response_EntriesCountFieldDescriptor : FieldDescriptor<ushort,GetL3DhcpStaticEntriesResponse> {
		public GetL3DhcpStaticEntries_Response_EntriesCountFieldDescriptor() : base("EntriesCount","Entries Count","Number of elements in Entries"){
		
		}
		/// <summary>
		/// EntriesCount is derived from Entries, so generic tools may read it but cannot set it.
		/// </summary>
		public override bool CanSetValue { get { return false; } }
		public  override ushort  GetValue (GetL3DhcpStaticEntriesResponse parent) { return parent.EntriesCount; }
	}
	internal class GetL3DhcpStaticEntries_Response_EntriesFieldDescriptor : FieldDescriptor<BoundedList<Structures.OltL3EntryData>,GetL3DhcpStaticEntriesResponse> {
		public GetL3DhcpStaticEntries_Response_EntriesFieldDescriptor() : base("Entries","Entries","Dynamic entries"){
		
		}
		/// <summary>
		/// The count descriptor is passed here so that list-aware tools take the element count from
		/// EntriesCount. The other list settings are left unset.
		/// </summary>
		public override IListFieldInfo GetListInfo() { return new ListFieldInfo<Structures.OltL3EntryData>(null,null,new GetL3DhcpStaticEntries_Response_EntriesCountFieldDescriptor(),null); }
		public  override BoundedList<Structures.OltL3EntryData>  GetValue (GetL3DhcpStaticEntriesResponse parent) { return parent.Entries; }
		public override void SetValue(GetL3DhcpStaticEntriesResponse parent, BoundedList<Structures.OltL3EntryData> value) { parent.Entries=value;}
	}
#endregion
#region GetL3DhcpStaticEntriesUtil
namespace Persistent {
/// <summary>
/// Utility to perform the L3 Get DHCP Static Entries message
/// </summary>
public class GetL3DhcpStaticEntriesUtil : PackableNotifyBase, ICloneable, IEquatable<GetL3DhcpStaticEntriesUtil> {
	/// <summary>
	/// This may be null. It is only used when TryGet sends the request.
	/// </summary>
	OltCommunicationLib.OltCommunication olt;

	private Structures.LogLink target;
	private ushort reserved;
	private BoundedList<Structures.OltL3EntryData> entries;

	/// <summary>
	/// Default constructor for GetL3DhcpStaticEntriesUtil
	/// </summary>
	/// <param name="olt">OLT communication object used to communicate with the OLT. Can be null.</param>
	public GetL3DhcpStaticEntriesUtil(OltCommunicationLib.OltCommunication olt) {
		// The connection is stored before the fields are set up. Neither step depends on the
		// other.
		ReInitializeOltConnection(olt);
		target = new Structures.LogLink();
		reserved = 0;
		entries=new BoundedList<Structures.OltL3EntryData>();
	}
	/// <summary>
	/// Default constructor for GetL3DhcpStaticEntriesUtil
	/// </summary>
	public GetL3DhcpStaticEntriesUtil() : this(null){}
	/// <summary>
	/// Target OLT logical link
	/// </summary>
	public Structures.LogLink Target {
		get { return target; }
		set {
			if(value==Target) return;
			if(value==null) throw new ArgumentNullException();
			target=value;
			OnPropertyChanged(new PropertyChangedEventArgs("Target"));
		}
	}
	/// <summary>
	/// Reserved -- do not use
	/// </summary>
	public ushort Reserved {
		get { return reserved; }
		set {
			if(value==Reserved) return;
			reserved=value;
			OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
		}
	}
	/// <summary>
	/// Number of elements in Entries
	/// </summary>
	public  ushort EntriesCount {
		get { return (ushort)Entries.Count; }
	}
	/// <summary>
	/// Dynamic entries
	/// </summary>
	public BoundedList<Structures.OltL3EntryData> Entries {
		get { return entries; }
		set {
			if(value==Entries) return;
			if(value==null) throw new ArgumentNullException();
			if(value.MinimumEntries!=entries.MinimumEntries || value.MaximumEntries!=entries.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
			entries=value;
			OnPropertyChanged(new PropertyChangedEventArgs("Entries"));
		}
	}

	/// <summary>
	/// Sets a new OLT communication object for this utility
	/// </summary>
	/// <param name="olt">New olt to use</param>
	public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt) {
		this.olt=olt;
	}

	/// <summary>
	/// Gets the value of all properties from the OLT. Throws an exception if the olt communication property is not set or the retrieval fails.
	/// </summary>
	public void Get() {
		// The error exceptions are thrown after TryGet has run. On failure the properties are left
		// unchanged.
		TryGet().ThrowErrorExceptions();
	}
	/// <summary>
	/// Gets the value of all properties from the OLT. Sets the properties of this object to the returned values if the retrieval succeeds.
	/// </summary>
	public GetL3DhcpStaticEntriesRequest.SendResult TryGet() {
		// A new request is built each time from the current Target, so later changes to this
		// object do not affect a request that has already been sent.
		GetL3DhcpStaticEntriesRequest req=new GetL3DhcpStaticEntriesRequest();
		req.Target=Target;

		GetL3DhcpStaticEntriesRequest.SendResult res=req.TrySend(olt);
		// The properties are updated only on success. After a failure they keep their previous
		// values, and the result carries the error.
		if(res.IsSuccess) {
			Target=res.Response.Target;
			Reserved=res.Response.Reserved;
			// The response's list object is assigned here, not copied, so this object and
			// res.Response share the same Entries instance afterwards. The assignment passes the
			// bounds check only if the response list's bounds equal the current ones.
			Entries=res.Response.Entries;
		}
		return res;
	}
	/// <summary>
	/// Memberwise clone implementation
	/// </summary>
	/// <returns>Memberwise clone including properties</returns>
	public GetL3DhcpStaticEntriesUtil Clone() {
		// The clone shares the same OLT connection object but gets its own copies of Target and
		// Entries.
		GetL3DhcpStaticEntriesUtil u=new GetL3DhcpStaticEntriesUtil(olt);
		u.Target=Target.Clone();
		u.Reserved=Reserved;
		u.Entries=Entries.Clone();
		return u;
	}
	object ICloneable.Clone() {
		return Clone();
	}
	/// <summary>
	/// Compares another object to this one for equality
	/// </summary>
	/// <param name="other">Other object to compare</param>
	/// <returns>True if the two objects have equal values for all of their members</returns>
	public bool Equals(GetL3DhcpStaticEntriesUtil other) {
		if(other==null) return false;
		if(!Target.Equals(other.Target)) return false;
		if(!Reserved.Equals(other.Reserved)) return false;
		if(!Entries.EntriesEqual(other.Entries)) return false;
		return true;
	}
	/// <summary>
	/// Packs the use data into the specified writer. Used by send and receive methods.
	/// </summary>
	/// <param name="writer">Writer to pack the data into</param>
	public override void Pack(BinaryWriter writer) {
		Target.Pack(writer);
		writer.Write((System.UInt16)Reserved);
		writer.Write((System.UInt16)EntriesCount);
		for(int i=0;i<Entries.Count;i++) Entries[i].Pack(writer);
	}
	/// <summary>
	/// Unpacks the use data from a binary message on a reader.
	/// </summary>
	/// <param name="reader">Reader to unpack the util from</param>
	/// <exception cref="MessageUnpackException">If a the fields of the message fail unpack</exception>
	public override void Unpack(BinaryReader reader) {
		try {
			Target.Unpack(reader);
		}catch(MessageUnpackException ex) {
				throw new MessageUnpackException("Target",ex.FailurePath);
		}
		try {
			Reserved=reader.ReadUInt16();
		}catch(Exception) {
				throw new MessageUnpackException("Reserved");}
		ushort inEntries=0;
		try {
			inEntries=reader.ReadUInt16();
		}catch(Exception) {
				throw new MessageUnpackException("EntriesCount");}
		try {
			// Clearing first makes Unpack replace the current entries. A failure part way leaves
			// only the elements read before it.
			Entries.Clear();
			while(Entries.Count<inEntries) {
				Structures.OltL3EntryData ltemp=new Structures.OltL3EntryData();
				ltemp.Unpack(reader);
				Entries.Add(ltemp);
			}
		}catch(MessageUnpackException ex) {
				throw new MessageUnpackException("Entries",ex.FailurePath);
		}
	}
}
}
#endregion
}namespace Ixnedex.Host.Messages.Version1 {
	/// <summary>
	/// Request class for the Get/Set IGMP VLAN Channel BWsu message
	/// </summary>
	public  class GetIgmpVlanChannelBWRequest : GetIgmpVlanChannelBWRequestBase, IMessageRequest, IEquatable<GetIgmpVlanChannelBWRequest> {
		/// <summary>
		/// Default constructor for GetIgmpVlanChannelBWRequest
		/// </summary>
		public GetIgmpVlanChannelBWRequest() : base () {
		}
		/// <summary>
		/// Full constructor for GetIgmpVlanChannelBWRequest
		/// </summary>
		/// <param name="networkVid">Outer VLAN for IGMP context</param>
		public GetIgmpVlanChannelBWRequest(Utilities.VlanTag networkVid) : this() {
			this.NetworkVid = networkVid;
		}
		/// <summary>
		/// The request and the response share ID 0x00bb.
		/// </summary>
		ushort IMessagePart.MessageID {
			get { return 0x00bb; }
		}
		/// <summary>
		/// Used to send the request with the specified OLT communication and do automatic response processing
		/// </summary>
		/// <param name="olt">OLT communication to use to send the request</param>
		/// <returns>Result of the send attempt</returns>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt) {
			return new SendResult(olt.Send(this,new GetIgmpVlanChannelBWResponse()));
		}
		/// <summary>
		/// Used to send the request with the specified OLT communication and do automatic response processing
		/// </summary>
		/// <param name="olt">OLT communication to use to send the request</param>
		/// <returns>Result of the send attempt</returns>
		/// <exception cref="MessageIOException">If the message fails to send properly due to IO issues</exception>
		/// <exception cref="OltReportedFailureException">If the OLT reports a failure of some kind. Inner exception will be more specific (see <seealso cref="OLTInvalidIDException"/>)</exception>
		/// <exception cref="MessageSendFailedException">If the send fails due to a failure to build the request based on the current property values</exception>
		/// <exception cref="ResponseMessageUnpackException">If the response message fails to unpack</exception>
		public SendResult Send(OltCommunicationLib.OltCommunication olt) {
			SendResult res=TrySend(olt);
			res.ThrowErrorExceptions();
			return res;
		}
		/// <summary>
		/// Used to send the request with the specified OLT communication and do automatic response processing with the specified timeout
		/// </summary>
		/// <param name="olt">OLT communication to use to send the request</param>
		/// <param name="timeout">The timeout to wait for a response.</param>
		/// <returns>Result of the send attempt</returns>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt,TimeSpan timeout) {
			return new SendResult(olt.Send(this,new GetIgmpVlanChannelBWResponse(),timeout));
		}
		/// <summary>
		/// Used to send the request with the specified OLT communication and do automatic response processing with the specified timeout
		/// </summary>
		/// <param name="olt">OLT communication to use to send the request</param>
		/// <param name="timeout">The timeout to wait for a response.</param>
		/// <returns>Result of the send attempt</returns>
		/// <exception cref="MessageIOException">If the message fails to send properly due to IO issues</exception>
		/// <exception cref="OltReportedFailureException">If the OLT reports a failure of some kind. Inner exception will be more specific (see <seealso cref="OLTInvalidIDException"/>)</exception>
		/// <exception cref="MessageSendFailedException">If the send fails due to a failure to build the request based on the current property values</exception>
		/// <exception cref="ResponseMessageUnpackException">If the response message fails to unpack</exception>
		/// <exception cref="TimeoutException">If the timeout expires waiting for a response</exception>
		public SendResult Send(OltCommunicationLib.OltCommunication olt,TimeSpan timeout) {
			SendResult res=TrySend(olt,timeout);
			res.ThrowErrorExceptions();
			return res;
		}
		/// <summary>
		/// Used to send the request with the specified OLT communication and do automatic response processing with the specified timeout
		/// </summary>
		/// <param name="olt">OLT communication to use to send the request</param>
		/// <param name="timeoutMs">The timeout to wait for a response. in milliseconds</param>
		/// <returns>Result of the send attempt</returns>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt,int timeoutMs) {
			return new SendResult(olt.Send(this,new GetIgmpVlanChannelBWResponse(),timeoutMs));
		}
		/// <summary>
		/// Used to send the request with the specified OLT communication and do automatic response processing with the specified timeout
		/// </summary>
		/// <param name="olt">OLT communication to use to send the request</param>
		/// <param name="timeoutMs">The timeout to wait for a response. in milliseconds</param>
		/// <returns>Result of the send attempt</returns>
		/// <exception cref="TimeoutException">If the timeout expires waiting for a response</exception>
		/// <exception cref="MessageIOException">If the message fails to send properly due to IO issues</exception>
		/// <exception cref="OltReportedFailureException">If the OLT reports a failure of some kind. Inner exception will be more specific (see <seealso cref="OLTInvalidIDException"/>)</exception>
		/// <exception cref="MessageSendFailedException">If the send fails due to a failure to build the request based on the current property values</exception>
		/// <exception cref="ResponseMessageUnpackException">If the response message fails to unpack</exception>
		public SendResult Send(OltCommunicationLib.OltCommunication olt,int timeoutMs) {
			SendResult res=TrySend(olt,timeoutMs);
			res.ThrowErrorExceptions();
			return res;
		}
		/// <summary>
		/// Compares another object to this one for equality
		/// </summary>
		/// <param name="other">Other object to compare</param>
		/// <returns>True if the two objects have equal values for all of their members</returns>
		public bool Equals(GetIgmpVlanChannelBWRequest other) {
			if(other==null) return false;
			// Equality is decided by the base class fields. The null check above keeps a null
			// argument from reaching it.
			return base.Equals(other);
		}
		/// <summary>
		/// Packs this message into the specified writer. Used by send and receive methods.
		/// </summary>
		/// <param name="writer">Writer to pack the message into</param>
		public override void Pack(BinaryWriter writer) {
			base.Pack(writer);
		}
		/// <summary>
		/// Unpacks from a reader to create a message. Used by send and receive methods.
		/// </summary>
		/// <param name="reader">Reader to unpack this message from</param>
		/// <exception cref="MessageUnpackException">If a the fields of the message fail unpack</exception>
		public override void Unpack(BinaryReader reader) {
			base.Unpack(reader);
		}
		/// <summary>
		/// GetByteLength implementation
		/// </summary>
		/// <returns>Byte length</returns>
		public override int GetByteLength() {
			int ret=0;
			// The whole length comes from the base class, since this class adds no fields of its
			// own.
			ret+=base.GetByteLength();
			return ret;
		}
		/// <summary>
		/// Clone implementation
		/// </summary>
		/// <returns>Clone</returns>
		public GetIgmpVlanChannelBWRequest Clone() {
			GetIgmpVlanChannelBWRequest msg=new GetIgmpVlanChannelBWRequest();
			// Only NetworkVid is copied, because it is the only value this request clone sets. It
			// is cloned so the copy does not share the tag object.
			msg.NetworkVid=NetworkVid.Clone();
			return msg;
		}
		object ICloneable.Clone() {
			return Clone();
		}
		/// <summary>
		/// Returns a message of the alternate mode with the same fields filled in
		/// </summary>
		/// <returns>Alternate mode message with the same fields</returns>
		public SetIgmpVlanChannelBWResponse ToSetResponse() {
			// The set response is built from the get request's NetworkVid alone. Its other fields
			// keep their default values.
			SetIgmpVlanChannelBWResponse ret=new SetIgmpVlanChannelBWResponse();
			ret.NetworkVid=NetworkVid.Clone();
			return ret;
		}
		/// <summary>
		/// Send result
		/// </summary>
		public class SendResult : OltCommunicationLib.SendMessageResponse {
			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="result">Source response</param>
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result) {
				// A successful reply must carry the NetworkVid that was requested. Otherwise the
				// constructor throws IDFieldMismatchException before the result reaches the
				// caller.
				if(IsSuccess) {
					if(!Request.NetworkVid.Equals(Response.NetworkVid)) throw new IDFieldMismatchException(string.Format("ID field mismatch! NetworkVid value was {0}, is now {1}",Request.NetworkVid,Response.NetworkVid));
				}
			}
			/// <summary>
			/// Request message
			/// </summary>
			public new  GetIgmpVlanChannelBWRequest Request {
				get { return (GetIgmpVlanChannelBWRequest)base.Request; }
			}
			/// <summary>
			/// Response message
			/// </summary>
			public new  GetIgmpVlanChannelBWResponse Response {
				get { return (GetIgmpVlanChannelBWResponse)base.Response; }
			}
		}
	}
	/// <summary>
	/// Response class for the Get/Set IGMP VLAN Channel BWsu message
	/// </summary>
	public  class GetIgmpVlanChannelBWResponse : GetIgmpVlanChannelBWResponseBase, IMessageResponse, IEquatable<GetIgmpVlanChannelBWResponse> {
		/// <summary>
		/// Default constructor for GetIgmpVlanChannelBWResponse
		/// </summary>
		public GetIgmpVlanChannelBWResponse() : base () {
		}
		ushort IMessagePart.MessageID {
			get { return 0x00bb; }
		}
		/// <summary>
		/// Compares another object to this one for equality
		/// </summary>
		/// <param name="other">Other object to compare</param>
		/// <returns>True if the two objects have equal values for all of their members</returns>
		public bool Equals(GetIgmpVlanChannelBWResponse other) {
			if(other==null) return false;
			return base.Equals(other);
		}
		/// <summary>
		/// Packs this message into the specified writer. Used by send and receive methods.
		/// </summary>
		/// <param name="writer">Writer to pack the message into</param>
		public override void Pack(BinaryWriter writer) {
			base.Pack(writer);
		}
		/// <summary>
		/// Unpacks from a reader to create a message. Used by send and receive methods.
		/// </summary>
		/// <param name="reader">Reader to unpack this message from</param>
		/// <exception cref="MessageUnpackException">If a the fields of the message fail unpack</exception>
		public override void Unpack(BinaryReader reader) {
			base.Unpack(reader);
		}
		/// <summary>
		/// GetByteLength implementation
		/// </summary>
		/// <returns>Byte length</returns>
		public override int GetByteLength() {
			int ret=0;
			ret+=base.GetByteLength();
			return ret;
		}
		/// <summary>
		/// Clone implementation
		/// </summary>
		/// <returns>Clone</returns>
		public GetIgmpVlanChannelBWResponse Clone() {
			// NetworkVid and Vlans are cloned and Reserved is copied by value, so the clone shares
			// no mutable parts with the original.
			GetIgmpVlanChannelBWResponse msg=new GetIgmpVlanChannelBWResponse();
			msg.NetworkVid=NetworkVid.Clone();
			msg.Reserved=Reserved;
			msg.Vlans=Vlans.Clone();
			return msg;
		}
		object ICloneable.Clone() {
			return Clone();
		}
		/// <summary>
		/// Returns a message of the alternate mode with the same fields filled in
		/// </summary>
		/// <returns>Alternate mode message with the same fields</returns>
		public SetIgmpVlanChannelBWRequest ToSetRequest() {
			// The result can be used to write back the same VLAN channel settings that were read.
			// Vlans is cloned so that editing the set request does not change this response.
			SetIgmpVlanChannelBWRequest ret=new SetIgmpVlanChannelBWRequest();
			ret.NetworkVid=NetworkVid.Clone();
			ret.Reserved=Reserved;
			ret.Vlans=Vlans.Clone();
			return ret;
		}
	}
}
