/*
 * Defines the message pair for reading and writing a link's encryption mode. A descriptor
 * registers the get message (ID 0x008B) with the framework and also supplies its names, category,
 * field accessors and converters. Four packable message classes follow. The get request carries
 * only the target link MAC, and the set response carries the same. The get response and the set
 * request both carry the MAC, a one-byte mode and a 16-bit key exchange timeout. Each Send wraps
 * OltCommunication.Send and rejects a successful reply whose TargetLink differs from the
 * request's.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// Describes message 0x008B to the framework. The converter properties tie it to the set
	/// message 0x008C, so a get request or a get response can be turned into the matching set-side
	/// object.
	/// </summary>
	internal sealed class GetLinkEncryptionModeDescriptor : MessageDescriptor {
		public override Type RequestType {
			get {
				return typeof(GetLinkEncryptionModeRequest);
			}
		}
		public override Type ResponseType {
			get {
				return typeof(GetLinkEncryptionModeResponse);
			}
		}
		public override ushort MessageID {
			get {
				return 0x008B;
			}
		}
		public override string ShortName {
			get {
				return "GetLinkEncryptionMode";
			}
		}
		public override string LongName {
			get {
				return "Get Link Encryption Mode";
			}
		}
		public override string Description {
			get {
				return "Manage encryption mode and key exchange timeout for link";
			}
		}
		public override ICategory Category {
			get {
				return Categories.Security;
			}
		}
		/// <summary>
		/// Turns a get request into a set response for the same link, copying only TargetLink
		/// through ToSetResponse. A new array is built on every read of the property.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				IMessageConverter[] converters = new IMessageConverter[] {
					new MessageConverter<GetLinkEncryptionModeRequest, SetLinkEncryptionModeResponse>(
						"To Set Link Encryption Mode Response",
						0x008C,
						ToSetResponse),
				};
				return converters;
			}
		}
		/// <summary>
		/// Turns a read result into a set request with the same link, mode and timeout, so a value
		/// just read can be edited and written back.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				IMessageConverter[] converters = new IMessageConverter[] {
					new MessageConverter<GetLinkEncryptionModeResponse, SetLinkEncryptionModeRequest>(
						"To Set Link Encryption Mode Request",
						0x008C,
						ToSetRequest),
				};
				return converters;
			}
		}
		private static SetLinkEncryptionModeResponse ToSetResponse(GetLinkEncryptionModeRequest source) {
			return source.ToSetResponse();
		}
		private static SetLinkEncryptionModeRequest ToSetRequest(GetLinkEncryptionModeResponse source) {
			return source.ToSetRequest();
		}
		
		
		/// <summary>
		/// Lists the union of the request and response fields. TargetLink is in both sets but
		/// appears only once here.
		/// </summary>
		public sealed override IEnumerable<IFieldDescriptor> GetAllFields() {
			IFieldDescriptor[] fields = new IFieldDescriptor[] {
				new TargetLinkIDFieldDescriptor(),
				new ModeResponseFieldDescriptor(),
				new KeyExchangeTimeoutResponseFieldDescriptor()
			};
			return fields;
		}
		
		
		/// <summary>
		/// TargetLink is the single ID field. It is the value each SendResult compares between
		/// request and reply.
		/// </summary>
		public sealed override IEnumerable<IFieldDescriptor> GetIDFields() {
			IFieldDescriptor[] fields = new IFieldDescriptor[] {
				new TargetLinkIDFieldDescriptor()
			};
			return fields;
		}


		/// <summary>
		/// Matches GetLinkEncryptionModeRequest.Pack, which writes only the MAC.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			IFieldDescriptor[] fields = new IFieldDescriptor[] {
				new TargetLinkIDFieldDescriptor()
			};
			return fields;
		}
		
		/// <summary>
		/// Listed in the same order that the response's Pack writes them: MAC, mode, timeout.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
			IFieldDescriptor[] fields = new IFieldDescriptor[] {
				new TargetLinkIDFieldDescriptor(),
				new ModeResponseFieldDescriptor(),
				new KeyExchangeTimeoutResponseFieldDescriptor()
			};
			return fields;
		}
		
		/// <summary>
		/// Reads and writes TargetLink on all four message classes, since each carries one. Types
		/// are tested in a fixed order and the first match wins. Because the classes are sealed and
		/// unrelated, at most one test can match a given parent.
		/// </summary>
		private class TargetLinkIDFieldDescriptor : FieldDescriptor<Utilities.MacAddress> {
			public sealed override string ShortName {
				get {
					return "TargetLink";
				}
			}
			public sealed override string LongName {
				get {
					return "Target Link";
				}
			}
			public sealed override string Description {
				get {
					return "Target link MAC address";
				}
			}
			public sealed override Utilities.MacAddress GetValue(object parent) {
				if (parent == null) {
					throw new ArgumentNullException( "parent");
				}
				var reqMsg = parent as GetLinkEncryptionModeRequest;
				if (reqMsg != null) {
					return reqMsg.TargetLink;
				}
				var respMsg = parent as GetLinkEncryptionModeResponse;
				if (respMsg != null) {
					return respMsg.TargetLink;
				}
				var setReqMsg = parent as SetLinkEncryptionModeRequest;
				if (setReqMsg != null) {
					return setReqMsg.TargetLink;
				}
				var setRespMsg = parent as SetLinkEncryptionModeResponse;
				if (setRespMsg != null) {
					return setRespMsg.TargetLink;
				}
				// Any other parent type throws instead of returning a default MAC, including
				// messages that belong to other descriptors.
				throw new ArgumentException( "parent was not of correct type for this field");
			}
			/// <summary>
			/// Uses the same type dispatch as GetValue. A null value reaches the message's
			/// TargetLink setter, which throws ArgumentNullException.
			/// </summary>
			public sealed override void SetValue(object parent, Utilities.MacAddress value) {
				if (parent == null) {
					throw new ArgumentNullException( "parent");
				}
				var reqMsg = parent as GetLinkEncryptionModeRequest;
				if (reqMsg != null) {
					reqMsg.TargetLink = value;
					return;
				}
				var respMsg = parent as GetLinkEncryptionModeResponse;
				if (respMsg != null) {
					respMsg.TargetLink = value;
					return;
				}
				var setReqMsg = parent as SetLinkEncryptionModeRequest;
				if (setReqMsg != null) {
					setReqMsg.TargetLink = value;
					return;
				}
				var setRespMsg = parent as SetLinkEncryptionModeResponse;
				if (setRespMsg != null) {
					setRespMsg.TargetLink = value;
					return;
				}
				throw new ArgumentException( "parent was not of correct type for this field");
			}
		}
		
		/// <summary>
		/// Supports only the get response and the set request. The get request and the set response
		/// have no mode, so passing either one throws ArgumentException.
		/// </summary>
		private class ModeResponseFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.EncryptMode> {
			public sealed override string ShortName {
				get {
					return "Mode";
				}
			}
			public sealed override string LongName {
				get {
					return "Mode";
				}
			}
			public sealed override string Description {
				get {
					return "Mode to put the link into";
				}
			}
			public sealed override Ixnedex.Host.Messages.Tip.Structures.EncryptMode GetValue(object parent) {
				if (parent == null) {
					throw new ArgumentNullException( "parent");
				}
				var respMsg = parent as GetLinkEncryptionModeResponse;
				if (respMsg != null) {
					return respMsg.Mode;
				}
				var reqMsg = parent as SetLinkEncryptionModeRequest;
				if (reqMsg != null) {
					return reqMsg.Mode;
				}
				throw new ArgumentException( "parent was not of correct type for this field");
			}
			public sealed override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.EncryptMode value) {
				if (parent == null) {
					throw new ArgumentNullException( "parent");
				}
				var respMsg = parent as GetLinkEncryptionModeResponse;
				if (respMsg != null) {
					respMsg.Mode = value;
					return;
				}
				var reqMsg = parent as SetLinkEncryptionModeRequest;
				if (reqMsg != null) {
					reqMsg.Mode = value;
					return;
				}
				throw new ArgumentException( "parent was not of correct type for this field");
			}
		}
		
		/// <summary>
		/// Supports the same two message types as the mode field. The value is an unsigned 16-bit
		/// count from 0 to 65535, and the description labels it in seconds.
		/// </summary>
		private class KeyExchangeTimeoutResponseFieldDescriptor : FieldDescriptor<ushort> {
			public sealed override string ShortName {
				get {
					return "KeyExchangeTimeout";
				}
			}
			public sealed override string LongName {
				get {
					return "Key Exchange Timeout";
				}
			}
			public sealed override string Description {
				get {
					return "Key exchange timeout for mode (seconds)";
				}
			}
			public sealed override ushort GetValue(object parent) {
				if (parent == null) {
					throw new ArgumentNullException( "parent");
				}
				var respMsg = parent as GetLinkEncryptionModeResponse;
				if (respMsg != null) {
					return respMsg.KeyExchangeTimeout;
				}
				var reqMsg = parent as SetLinkEncryptionModeRequest;
				if (reqMsg != null) {
					return reqMsg.KeyExchangeTimeout;
				}
				throw new ArgumentException( "parent was not of correct type for this field");
			}
			public sealed override void SetValue(object parent, ushort value) {
				if (parent == null) {
					throw new ArgumentNullException( "parent");
				}
				var respMsg = parent as GetLinkEncryptionModeResponse;
				if (respMsg != null) {
					respMsg.KeyExchangeTimeout = value;
					return;
				}
				var reqMsg = parent as SetLinkEncryptionModeRequest;
				if (reqMsg != null) {
					reqMsg.KeyExchangeTimeout = value;
					return;
				}
				throw new ArgumentException( "parent was not of correct type for this field");
			}
		}
	}
}
namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// Asks for the encryption settings of one link, named by its MAC address. Packed, it is the 6
	/// MAC bytes and nothing else.
	/// </summary>
	public sealed class GetLinkEncryptionModeRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetLinkEncryptionModeRequest> {
		private MacAddress targetLink;
		/// <summary>
		/// Starts with a fresh MacAddress so that TargetLink is never null and Unpack has an
		/// instance to fill in place.
		/// </summary>
		public GetLinkEncryptionModeRequest() {
			this.targetLink = new Utilities.MacAddress();
			
		}
		/// <summary>
		/// Chains to this() and then assigns through the setter, so a null MAC throws. The caller's
		/// instance is stored as given, not cloned.
		/// </summary>
		public GetLinkEncryptionModeRequest(Utilities.MacAddress targetLink):
			this() {
			
				this.TargetLink = targetLink;
			
		}
		public Utilities.MacAddress TargetLink {
			get {
				return this.targetLink;
			}
			set {
				if (value == null) {
					throw new ArgumentNullException();
				}
				this.targetLink = value;
			}
		}
		/// <summary>
		/// Must stay equal to the descriptor's MessageID. It is exposed only through the interface.
		/// </summary>
		ushort IMessagePart.MessageID {
			get {
				return 0x008B;
			}
		}
		/// <summary>
		/// Each overload hands OltCommunication.Send this request together with a new empty
		/// response to receive the reply. The timeout overloads only forward their timeout. The
		/// result is wrapped in SendResult, which performs the ID check.
		/// </summary>
		public SendResult Send(OltCommunication olt) {
			return new SendResult(olt.Send(this, new GetLinkEncryptionModeResponse()));
		}
		public SendResult Send(OltCommunication olt, TimeSpan timeout) {
			return new SendResult(olt.Send(this, new GetLinkEncryptionModeResponse(), timeout));
		}
		public SendResult Send(OltCommunication olt, int timeoutMs) {
			return new SendResult(olt.Send(this, new GetLinkEncryptionModeResponse(), timeoutMs));
		}
		/// <summary>
		/// Equality depends on TargetLink alone, since that is the request's only field.
		/// </summary>
		public bool Equals(GetLinkEncryptionModeRequest other) {
			// Check for null
			if ((object)other == null) {
				return false;
			}
			if (!this.TargetLink.Equals(other.TargetLink)) { return false; }
			return true;
		}
		/// <summary>
		/// Its constructor throws IDFieldMismatchException when the exchange succeeded but the
		/// reply names a different link. So any SendResult built from a successful exchange has
		/// matching request and response links. When the exchange did not succeed, no comparison is
		/// made.
		/// </summary>
		public sealed class SendResult : SendMessageResponse {
			internal SendResult(SendMessageResponse result) : base(result) {
				if (IsSuccess && !Request.TargetLink.Equals(Response.TargetLink)) {
					throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetLink value was {0}, is now {1}", Request.TargetLink, Response.TargetLink));
				}
			}
			/// <summary>
			/// Hides the base property with a typed cast. The cast holds because Send always pairs
			/// this request type with this response type.
			/// </summary>
			public new GetLinkEncryptionModeRequest Request {
				get {
					return (GetLinkEncryptionModeRequest)base.Request;
				}
			}
			public new GetLinkEncryptionModeResponse Response {
				get {
					return (GetLinkEncryptionModeResponse)base.Response;
				}
			}
		}
		/// <summary>
		/// Wire layout is the MAC only. Unpack fills the existing MacAddress rather than replacing
		/// it.
		/// </summary>
		public override void Pack(BinaryWriter writer) {
			this.TargetLink.Pack(writer);
		}
		public override void Unpack(BinaryReader reader) {
			this.TargetLink.Unpack(reader);
		}
		/// <summary>
		/// 6 bytes for the MAC. This count must change together with Pack.
		/// </summary>
		public int GetByteLength() {
			var msgLen = 0;
			msgLen += 6;
			return msgLen;
		}
		/// <summary>
		/// Clones the MAC through MacAddress.Clone instead of assigning the same reference.
		/// </summary>
		public GetLinkEncryptionModeRequest Clone() {
			var retVal = new GetLinkEncryptionModeRequest();
			retVal.TargetLink = this.TargetLink.Clone();
			return retVal;
		}
		Object ICloneable.Clone() {
			return this.Clone();
		}


		/// <summary>
		/// Used by the descriptor's request converter. It yields a set response naming the same
		/// link.
		/// </summary>
		public SetLinkEncryptionModeResponse ToSetResponse() {
			var retVal = new SetLinkEncryptionModeResponse();
			retVal.TargetLink = this.TargetLink.Clone();
			return retVal;
		}
	}
}
namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// Reply to the get request, reporting the link's current mode and key exchange timeout.
	/// </summary>
	public sealed class GetLinkEncryptionModeResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetLinkEncryptionModeResponse> {
		
		
		private MacAddress targetLink;
		private Ixnedex.Host.Messages.Tip.Structures.EncryptMode mode;
		private ushort keyExchangeTimeout;
		/// <summary>
		/// Defaults are a new MAC, EncryptMode.None and a timeout of 0. An unfilled response
		/// therefore compares equal to another unfilled one.
		/// </summary>
		public GetLinkEncryptionModeResponse() {
			this.targetLink = new Utilities.MacAddress();
			this.mode = Ixnedex.Host.Messages.Tip.Structures.EncryptMode.None;


			this.keyExchangeTimeout = 0;
			
		}
		public Utilities.MacAddress TargetLink {
			get {
				return this.targetLink;
			}
			set {
				if (value == null) {
					throw new ArgumentNullException();
				}
				this.targetLink = value;
			}
		}
		public Ixnedex.Host.Messages.Tip.Structures.EncryptMode Mode {
			get {
				return this.mode;
			}
			set {
				this.mode = value;
			}
		}
		public ushort KeyExchangeTimeout {
			get {
				return this.keyExchangeTimeout;
			}
			set {
				this.keyExchangeTimeout = value;
			}
		}
		ushort IMessagePart.MessageID {
			get {
				return 0x008B;
			}
		}
		public bool Equals(GetLinkEncryptionModeResponse other) {
			// Check for null
			if ((object)other == null) {
				return false;
			}
			// Unlike the request, equality here requires all three fields to match.
			if (!(this.TargetLink.Equals(other.TargetLink) && (this.Mode == other.Mode) && this.KeyExchangeTimeout.Equals(other.KeyExchangeTimeout))) { return false; }
			return true;
		}
		/// <summary>
		/// Layout is 6 MAC bytes, then Mode as one byte, then the timeout as two bytes in
		/// BinaryWriter's little-endian order. For example, a timeout of 300 is written as 0x2C
		/// 0x01.
		/// </summary>
		public override void Pack(BinaryWriter writer) {
			this.TargetLink.Pack(writer);
			writer.Write((byte)this.Mode);
			writer.Write(this.KeyExchangeTimeout);
		}
		/// <summary>
		/// Reads the fields in the same order Pack writes them. Any byte value is cast to
		/// EncryptMode without a check, so values that match no named member are kept as they are.
		/// </summary>
		public override void Unpack(BinaryReader reader) {
			this.TargetLink.Unpack(reader);
			this.Mode = (Ixnedex.Host.Messages.Tip.Structures.EncryptMode)reader.ReadByte();
			this.KeyExchangeTimeout = reader.ReadUInt16();
		}
		/// <summary>
		/// 6 + 1 + 2 = 9 bytes, matching the three writes in Pack.
		/// </summary>
		public int GetByteLength() {
			var msgLen = 0;
			msgLen += 6;
			msgLen += 1;
			msgLen += 2;
			return msgLen;
		}
		public GetLinkEncryptionModeResponse Clone() {
			var retVal = new GetLinkEncryptionModeResponse();
			retVal.TargetLink = this.TargetLink.Clone();
			retVal.Mode = this.Mode;
			retVal.KeyExchangeTimeout = this.KeyExchangeTimeout;
			return retVal;
		}
		Object ICloneable.Clone() {
			return this.Clone();
		}

		/// <summary>
		/// Copies all three fields, so sending the result writes the configuration that was just
		/// read back to the same link.
		/// </summary>
		public SetLinkEncryptionModeRequest ToSetRequest() {
			var retVal = new SetLinkEncryptionModeRequest();
			retVal.TargetLink = this.TargetLink.Clone();
			retVal.Mode = this.Mode;
			retVal.KeyExchangeTimeout = this.KeyExchangeTimeout;
			return retVal;
		}
	}
}
namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// Writes a link's encryption mode and key exchange timeout. Its fields and its 9-byte layout
	/// are the same as the get response, but it is sent under ID 0x008C.
	/// </summary>
	public sealed class SetLinkEncryptionModeRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetLinkEncryptionModeRequest> {
		
		
		private MacAddress targetLink;
		private Ixnedex.Host.Messages.Tip.Structures.EncryptMode mode;
		private ushort keyExchangeTimeout;
		public SetLinkEncryptionModeRequest() {
			this.targetLink = new Utilities.MacAddress();
			this.mode = Ixnedex.Host.Messages.Tip.Structures.EncryptMode.None;


			this.keyExchangeTimeout = 0;
			
		}
		/// <summary>
		/// Assigns through the setters, so a null MAC throws ArgumentNullException.
		/// </summary>
		public SetLinkEncryptionModeRequest(Utilities.MacAddress targetLink, Ixnedex.Host.Messages.Tip.Structures.EncryptMode mode, ushort keyExchangeTimeout):
			this() {
			
				this.TargetLink = targetLink;
			
				this.Mode = mode;
			
				this.KeyExchangeTimeout = keyExchangeTimeout;
			
		}
		public Utilities.MacAddress TargetLink {
			get {
				return this.targetLink;
			}
			set {
				if (value == null) {
					throw new ArgumentNullException();
				}
				this.targetLink = value;
			}
		}
		public Ixnedex.Host.Messages.Tip.Structures.EncryptMode Mode {
			get {
				return this.mode;
			}
			set {
				this.mode = value;
			}
		}
		public ushort KeyExchangeTimeout {
			get {
				return this.keyExchangeTimeout;
			}
			set {
				this.keyExchangeTimeout = value;
			}
		}
		ushort IMessagePart.MessageID {
			get {
				return 0x008C;
			}
		}
		/// <summary>
		/// Pairs this request with a new SetLinkEncryptionModeResponse, which holds only the echoed
		/// link.
		/// </summary>
		public SendResult Send(OltCommunication olt) {
			return new SendResult(olt.Send(this, new SetLinkEncryptionModeResponse()));
		}
		public SendResult Send(OltCommunication olt, TimeSpan timeout) {
			return new SendResult(olt.Send(this, new SetLinkEncryptionModeResponse(), timeout));
		}
		public SendResult Send(OltCommunication olt, int timeoutMs) {
			return new SendResult(olt.Send(this, new SetLinkEncryptionModeResponse(), timeoutMs));
		}
		public bool Equals(SetLinkEncryptionModeRequest other) {
			// Check for null
			if ((object)other == null) {
				return false;
			}
			if (!(this.TargetLink.Equals(other.TargetLink) && (this.Mode == other.Mode) && this.KeyExchangeTimeout.Equals(other.KeyExchangeTimeout))) { return false; }
			return true;
		}
		/// <summary>
		/// Makes the same TargetLink check as the get request's SendResult. Only the link is
		/// compared, because the set response carries no mode or timeout.
		/// </summary>
		public sealed class SendResult : SendMessageResponse {
			internal SendResult(SendMessageResponse result) : base(result) {
				if (IsSuccess && !Request.TargetLink.Equals(Response.TargetLink)) {
					throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetLink value was {0}, is now {1}", Request.TargetLink, Response.TargetLink));
				}
			}
			public new SetLinkEncryptionModeRequest Request {
				get {
					return (SetLinkEncryptionModeRequest)base.Request;
				}
			}
			public new SetLinkEncryptionModeResponse Response {
				get {
					return (SetLinkEncryptionModeResponse)base.Response;
				}
			}
		}
		/// <summary>
		/// Must keep the same byte order as GetLinkEncryptionModeResponse.Pack: MAC, mode byte,
		/// then a little-endian 16-bit timeout.
		/// </summary>
		public override void Pack(BinaryWriter writer) {
			this.TargetLink.Pack(writer);
			writer.Write((byte)this.Mode);
			writer.Write(this.KeyExchangeTimeout);
		}
		public override void Unpack(BinaryReader reader) {
			this.TargetLink.Unpack(reader);
			this.Mode = (Ixnedex.Host.Messages.Tip.Structures.EncryptMode)reader.ReadByte();
			this.KeyExchangeTimeout = reader.ReadUInt16();
		}
		/// <summary>
		/// 6 + 1 + 2 = 9 bytes.
		/// </summary>
		public int GetByteLength() {
			var msgLen = 0;
			msgLen += 6;
			msgLen += 1;
			msgLen += 2;
			return msgLen;
		}
		public SetLinkEncryptionModeRequest Clone() {
			var retVal = new SetLinkEncryptionModeRequest();
			retVal.TargetLink = this.TargetLink.Clone();
			retVal.Mode = this.Mode;
			retVal.KeyExchangeTimeout = this.KeyExchangeTimeout;
			return retVal;
		}
		Object ICloneable.Clone() {
			return this.Clone();
		}


		/// <summary>
		/// Mirror of GetLinkEncryptionModeResponse.ToSetRequest. It copies all three fields,
		/// cloning the MAC.
		/// </summary>
		public GetLinkEncryptionModeResponse ToGetResponse() {
			var retVal = new GetLinkEncryptionModeResponse();
			retVal.TargetLink = this.TargetLink.Clone();
			retVal.Mode = this.Mode;
			retVal.KeyExchangeTimeout = this.KeyExchangeTimeout;
			return retVal;
		}
	}
}
namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// Acknowledges a set request. It carries only the link's MAC, which SendResult compares with
	/// the request.
	/// </summary>
	public sealed class SetLinkEncryptionModeResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetLinkEncryptionModeResponse> {
		private MacAddress targetLink;
		public SetLinkEncryptionModeResponse() {
			this.targetLink = new Utilities.MacAddress();
			
		}
		public Utilities.MacAddress TargetLink {
			get {
				return this.targetLink;
			}
			set {
				if (value == null) {
					throw new ArgumentNullException();
				}
				this.targetLink = value;
			}
		}
		ushort IMessagePart.MessageID {
			get {
				return 0x008C;
			}
		}
		public bool Equals(SetLinkEncryptionModeResponse other) {
			// Check for null
			if ((object)other == null) {
				return false;
			}
			if (!this.TargetLink.Equals(other.TargetLink)) { return false; }
			return true;
		}
		/// <summary>
		/// Wire layout is the MAC only, 6 bytes, the same as GetLinkEncryptionModeRequest.
		/// </summary>
		public override void Pack(BinaryWriter writer) {
			this.TargetLink.Pack(writer);
		}
		public override void Unpack(BinaryReader reader) {
			this.TargetLink.Unpack(reader);
		}
		public int GetByteLength() {
			var msgLen = 0;
			msgLen += 6;
			return msgLen;
		}
		public SetLinkEncryptionModeResponse Clone() {
			var retVal = new SetLinkEncryptionModeResponse();
			retVal.TargetLink = this.TargetLink.Clone();
			return retVal;
		}
		Object ICloneable.Clone() {
			return this.Clone();
		}
		/// <summary>
		/// Builds a get request for the same link, so the mode can be read back after a set.
		/// </summary>
		public GetLinkEncryptionModeRequest ToGetRequest() {
			var retVal = new GetLinkEncryptionModeRequest();
			retVal.TargetLink = this.TargetLink.Clone();
			return retVal;
		}
	}
}
