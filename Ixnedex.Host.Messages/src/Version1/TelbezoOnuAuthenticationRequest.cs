/*
 * Defines message 569, a TELBEZO ONU authentication request for the link with a given MAC address.
 * The request packs a 6-byte MAC and a 1-byte authentication type. The response echoes the MAC and
 * adds an Info block whose concrete class is chosen while it is unpacked. TrySend and Send pass
 * both objects to OltCommunication.Send. The SendResult constructor rejects a successful reply
 * whose MAC differs from the request's, so Link acts as the ID that ties a reply to its request.
 */
using System;
using System.ComponentModel;

using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using System.IO;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1 {
	public class TelbezoOnuAuthenticationRequestRequest : PackableNotifyBase, IMessageRequest, IEquatable<TelbezoOnuAuthenticationRequestRequest>, ICloneable {
		
		private Utilities.MacAddress link;
		/// <summary>
		/// An enum sent as one byte; it starts at the enum's zero value.
		/// </summary>
		private Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuAuthenticationType type;
		public TelbezoOnuAuthenticationRequestRequest() {
			link = new Utilities.MacAddress();
			type = 0;
		}
		
		/// <summary>
		/// Values go through the property setters, so a null link throws.
		/// </summary>
		public TelbezoOnuAuthenticationRequestRequest(Utilities.MacAddress link, Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuAuthenticationType type) : this() {
			Link = link;
			Type = type;
		}
		
		public Utilities.MacAddress Link {
			get { return link; }
			set {
				if (value == Link) return;
				if (value == null) throw new ArgumentNullException();
				link = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
			}
		}
		
		public Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuAuthenticationType Type {
			get { return type; }
			set {
				if (value == Type) return;
				type = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Type"));
			}
		}
		
		ushort IMessagePart.MessageID { get { return 569; } }
		public SendResult TrySend(OltCommunication olt) {
			return new SendResult(olt.Send(this, new TelbezoOnuAuthenticationRequestResponse()));
		}
		/// <summary>
		/// Send wraps TrySend and then calls ThrowErrorExceptions; the TimeSpan and millisecond
		/// overloads follow the same pattern.
		/// </summary>
		public SendResult Send(OltCommunication olt) {
			SendResult res = TrySend(olt);
			res.ThrowErrorExceptions();
			return res;
		}
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
			return new SendResult(olt.Send(this, new TelbezoOnuAuthenticationRequestResponse(), timeout));
		}
		public SendResult Send(OltCommunication olt, TimeSpan timeout) {
			SendResult res = TrySend(olt, timeout);
			res.ThrowErrorExceptions();
			return res;
		}
		public SendResult TrySend(OltCommunication olt, int timeoutMs) {
			return new SendResult(olt.Send(this, new TelbezoOnuAuthenticationRequestResponse(), timeoutMs));
		}
		public SendResult Send(OltCommunication olt, int timeoutMs) {
			SendResult res = TrySend(olt, timeoutMs);
			res.ThrowErrorExceptions();
			return res;
		}
		
		public bool Equals(TelbezoOnuAuthenticationRequestRequest other)
		{
			if ((object)other == null) return false;
			return	Link.Equals(other.Link)
				 && Type.Equals(other.Type);
		}
		
		public override void Pack(BinaryWriter writer) {
			Link.Pack(writer);
			// The enum is cast to a byte, so only its low 8 bits reach the wire.
			writer.Write((byte)Type);
		}
		public override void Unpack(BinaryReader reader) {
			try {
				Link.Unpack(reader);
			} catch (Exception) {
				throw new MessageUnpackException("Link");
			}
			try {
				// The byte is cast straight to the enum, so a value with no named member is still
				// accepted.
				Type = (Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuAuthenticationType)reader.ReadByte();
			} catch (Exception) {
				throw new MessageUnpackException("Type");
			}
		}
		
		public virtual int GetByteLength() {
			int ret = 0;
			
			// 6 bytes for the MAC plus 1 for the type gives a fixed 7, whatever the field values
			// are.
			ret += 6;
			ret += 1;
			return ret;
		}
		
		public TelbezoOnuAuthenticationRequestRequest Clone() {
			var ret = new TelbezoOnuAuthenticationRequestRequest();
			ret.Link = Link.Clone();
			ret.Type = Type;
			return ret;
		}
		object ICloneable.Clone() {
			return Clone();
		}
		
		public class SendResult : SendMessageResponse {
			internal SendResult(SendMessageResponse result) : base(result) {
				// Runs whenever a TrySend wraps its result: a successful reply for a different MAC
				// throws IDFieldMismatchException showing both values. Failed results skip the
				// check.
				if (IsSuccess && !Request.Link.Equals(Response.Link)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link));
			}
			new public TelbezoOnuAuthenticationRequestRequest Request { get { return (TelbezoOnuAuthenticationRequestRequest)base.Request; } }
			new public TelbezoOnuAuthenticationRequestResponse Response { get { return (TelbezoOnuAuthenticationRequestResponse)base.Response; } }
		} // class SendResult
	} // public class TelbezoOnuAuthenticationRequestRequest : PackableNotifyBase
	
	public class TelbezoOnuAuthenticationRequestResponse : PackableNotifyBase, IMessageResponse, IEquatable<TelbezoOnuAuthenticationRequestResponse>, ICloneable {
		
		private Utilities.MacAddress link;
		private Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuAuthRequestInfo info;
		public TelbezoOnuAuthenticationRequestResponse() {
			link = new Utilities.MacAddress();
			// A default Info of the LOID subclass keeps Info non-null until Unpack replaces it.
			info = new Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuAuthRequestInfoLoid();
		}
		
		public Utilities.MacAddress Link {
			get { return link; }
			set {
				if (value == Link) return;
				if (value == null) throw new ArgumentNullException();
				link = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
			}
		}
		
		public Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuAuthRequestInfo Info {
			get { return info; }
			set {
				// Casting to object makes both checks compare references, so any overloaded == on
				// the Info type is bypassed.
				if ((object)value == (object)Info) return;
				if ((object)value == null) throw new ArgumentNullException();
				info = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Info"));
			}
		}
		
		ushort IMessagePart.MessageID { get { return 569; } }
		
		public bool Equals(TelbezoOnuAuthenticationRequestResponse other)
		{
			if ((object)other == null) return false;
			return	Link.Equals(other.Link)
				 && Info.Equals(other.Info);
		}
		
		public override void Pack(BinaryWriter writer) {
			Link.Pack(writer);
			Info.Pack(writer);
		}
		public override void Unpack(BinaryReader reader) {
			try {
				Link.Unpack(reader);
			} catch (Exception) {
				throw new MessageUnpackException("Link");
			}
			try {
				// StaticUnpack returns an Info object read from the stream, and the setter then
				// makes it the current Info.
				Info = Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuAuthRequestInfo.StaticUnpack(reader);
			} catch (MessageUnpackException ex) {
				throw new MessageUnpackException("Info", ex.FailurePath);
			}
		}
		
		public virtual int GetByteLength() {
			int ret = 0;
			
			ret += 6;
			// Info's length depends on its concrete class, so it is read through IHasByteLength;
			// the total is 6 plus that length.
			ret += ((IHasByteLength)Info).GetByteLength();
			return ret;
		}
		
		public TelbezoOnuAuthenticationRequestResponse Clone() {
			var ret = new TelbezoOnuAuthenticationRequestResponse();
			ret.Link = Link.Clone();
			// Clone returns object, so the copy is cast back to the Info base type before the
			// setter takes it.
			ret.Info = (Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuAuthRequestInfo)Info.Clone();
			return ret;
		}
		object ICloneable.Clone() {
			return Clone();
		}
		
	} // public class TelbezoOnuAuthenticationRequestResponse : PackableNotifyBase
	

} // namespace
