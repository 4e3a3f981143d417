/*
 * Defines message 542, which carries one MAC address called Link in both directions, and registers
 * it with the message framework. A caller sets Link on a request and calls TrySend or Send with an
 * OltCommunication. The OLT's reply fills a fresh response, and both are wrapped in a SendResult.
 * When the send succeeds, the SendResult constructor checks that the reply carries the same Link
 * that was sent. The request and the response share one layout: Pack and Unpack handle only Link,
 * and GetByteLength reports six bytes, which has to match what Link.Pack writes. The descriptor
 * and the field descriptor let the framework name, inspect and set Link on either side.
 */
namespace Ixnedex.Host.Messages.Tip {
	using System;
	using System.IO;
	using System.ComponentModel;
	using System.Collections;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using System.Diagnostics.CodeAnalysis;
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages;
	using OltCommunicationLib;
	
	public class DeleteLinkLearningLimitRequest : PackableNotifyBase, IMessageRequest, IEquatable<DeleteLinkLearningLimitRequest> {
		/// <summary>
		/// Set to a new MacAddress by the constructor, and the setter rejects null, so Pack,
		/// Unpack, Equals and Clone can use it without a null check.
		/// </summary>
		private Utilities.MacAddress link;
		
		/// <summary>
		/// Gives typed access to the request and reply of one exchange; when it cannot be built,
		/// the exception comes out of TrySend itself.
		/// </summary>
		public class SendResult : OltCommunicationLib.SendMessageResponse {
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result) {
				// Link is the message's only ID field (see GetIDFields), so a successful reply
				// with a different MAC is treated as an error. A failed send is not checked here;
				// its errors come out later through ThrowErrorExceptions.
				if(IsSuccess && !Request.Link.Equals(Response.Link)) {
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link));
				}
			}
			
			public new DeleteLinkLearningLimitRequest Request {
				get {
					return (DeleteLinkLearningLimitRequest)base.Request;
				}
			}
			
			public new DeleteLinkLearningLimitResponse Response {
				get {
					return (DeleteLinkLearningLimitResponse)base.Response;
				}
			}
		}
		
		/// <summary>
		/// Gives a usable empty message, with a blank Link, that Unpack or the field descriptor can
		/// then fill.
		/// </summary>
		public DeleteLinkLearningLimitRequest() {
			this.link = new Utilities.MacAddress();
		}
		
		public DeleteLinkLearningLimitRequest(Utilities.MacAddress link) : 
				this() {
			// Goes through the setter, so a null argument throws ArgumentNullException.
			this.Link = link;
		}
		
		public Utilities.MacAddress Link {
			get {
				return this.link;
			}
			set {
				// An unchanged value returns without raising PropertyChanged. The null check comes
				// after this test, but it still rejects null because Link is never null.
				if (value == Link) {
					return;
				}
				if (value == null) {
					throw new ArgumentNullException();
				}
				this.link = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}
		
		/// <summary>
		/// Must stay equal to the response's ID and to the 542 given to the descriptor.
		/// </summary>
		ushort IMessagePart.MessageID {
			get {
				return 542;
			}
		}
		
		/// <summary>
		/// Failures reported by the OLT stay inside the result instead of being thrown, but an ID
		/// mismatch still throws from the SendResult constructor. Each call hands olt.Send a new
		/// response object to fill.
		/// </summary>
		public SendResult TrySend(OltCommunication olt) {
			return new SendResult(olt.Send(this, new DeleteLinkLearningLimitResponse()));
		}
		
		/// <summary>
		/// Same exchange as TrySend, then ThrowErrorExceptions turns any reported failure into an
		/// exception.
		/// </summary>
		public SendResult Send(OltCommunication olt) {
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();

			return result;
		}
		
		/// <summary>
		/// Same as TrySend(olt), but with a timeout passed on to olt.Send.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
			return new SendResult(olt.Send(this, new DeleteLinkLearningLimitResponse(), timeout));
		}
		
		public SendResult Send(OltCommunication olt, TimeSpan timeout) {
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();

			return result;
		}

		/// <summary>
		/// Timeout given in milliseconds instead of as a TimeSpan.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, int timeoutMs) {
			return new SendResult(olt.Send(this, new DeleteLinkLearningLimitResponse(), timeoutMs));
		}
		
		public SendResult Send(OltCommunication olt, int timeoutMs) {
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();

			return result;
		}
		
		/// <summary>
		/// Two requests are equal when their Links are equal; no other state takes part.
		/// </summary>
		public bool Equals(DeleteLinkLearningLimitRequest other) {
			if (other == null) {
				return false;
			}

			return this.Link.Equals(other.Link);
		}
		
		public override void Pack(BinaryWriter writer) {
			
			this.Link.Pack(writer);
		}
		
		public override void Unpack(BinaryReader reader) {
			
			// Any read failure is rethrown as MessageUnpackException naming "Link", so the caller
			// can tell which field broke.
			try {
				this.Link.Unpack(reader);
			}
			catch (Exception) {
				throw new MessageUnpackException("Link");
			}
		}
		
		public virtual int GetByteLength() {
			int length = 0;
			// The six bytes of Link, its only field.
			length += 6;

			return length;
		}
		
		public DeleteLinkLearningLimitRequest Clone() {
			DeleteLinkLearningLimitRequest ret = new DeleteLinkLearningLimitRequest();
			// The new request gets Link.Clone() instead of this request's Link reference.
			ret.Link = this.Link.Clone();
			
			return ret;
		}
		
		object ICloneable.Clone() {
			return this.Clone();
		}
	}
	
	/// <summary>
	/// Mirrors the request: same ID, same single Link field, same byte layout and the same rules
	/// for null, equality and cloning.
	/// </summary>
	public class DeleteLinkLearningLimitResponse : PackableNotifyBase, IMessageResponse, IEquatable<DeleteLinkLearningLimitResponse> {
		private Utilities.MacAddress link;
		
		public DeleteLinkLearningLimitResponse() {
			this.link = new Utilities.MacAddress();
		}

		public Utilities.MacAddress Link {
			get {
				return this.link;
			}
			set {
				if (value == Link) {
					return;
				}
				if (value == null) {
					throw new ArgumentNullException();
				}
				this.link = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}
		
		ushort IMessagePart.MessageID {
			get {
				return 542;
			}
		}
		
		public bool Equals(DeleteLinkLearningLimitResponse other) {
			if (other == null) {
				return false;
			}

			return this.Link.Equals(other.Link);
		}
		
		public override void Pack(BinaryWriter writer) {
			
			this.Link.Pack(writer);
		}
		
		public override void Unpack(BinaryReader reader) {
			
			try {
				this.Link.Unpack(reader);
			}
			catch (Exception) {
				throw new MessageUnpackException("Link");
			}
		}
		
		public virtual int GetByteLength() {
			int length = 0;
			length += 6;

			return length;
		}
		
		public DeleteLinkLearningLimitResponse Clone() {
			DeleteLinkLearningLimitResponse ret = new DeleteLinkLearningLimitResponse();
			ret.Link = this.Link.Clone();
			
			return ret;
		}
		
		object ICloneable.Clone() {
			return this.Clone();
		}
	}
	
	/// <summary>
	/// Registers 542 under the name DeleteLinkLearningLimit in the LinkState category, with the
	/// request and response types above.
	/// </summary>
	internal class DeleteLinkLearningLimitDescriptor : MessageDescriptor {
		public DeleteLinkLearningLimitDescriptor() : 
				base(typeof(DeleteLinkLearningLimitRequest), typeof(DeleteLinkLearningLimitResponse), 542, "DeleteLinkLearningLimit", "Delete Link Learning Limit", "", Categories.LinkState) {
		}

		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				// No converters are supplied, so the message has no alternate forms on either
				// side.
				return new IMessageConverter[0];
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				return new IMessageConverter[0];
			}
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields() {
			return new IFieldDescriptor[] {
					new DeleteLinkLearningLimit_IDField_LinkFieldDescriptor()
			};
		}

		/// <summary>
		/// Link appears in every field list, and its place in this ID list is what the SendResult
		/// check enforces.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() {
			return new IFieldDescriptor[] {
					new DeleteLinkLearningLimit_IDField_LinkFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			return new IFieldDescriptor[] {
					new DeleteLinkLearningLimit_IDField_LinkFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
			return new IFieldDescriptor[] {
					new DeleteLinkLearningLimit_IDField_LinkFieldDescriptor()
			};
		}
	}
	
	/// <summary>
	/// One accessor serves both sides, so the framework can read or set Link on a request or a
	/// response through the same property setters.
	/// </summary>
	internal class DeleteLinkLearningLimit_IDField_LinkFieldDescriptor : FieldDescriptor<Utilities.MacAddress, DeleteLinkLearningLimitRequest, DeleteLinkLearningLimitResponse> {
		public DeleteLinkLearningLimit_IDField_LinkFieldDescriptor() : 
				base("Link", "Link", "") {
		}

		public override Utilities.MacAddress GetValue(DeleteLinkLearningLimitRequest parent) {
			return parent.Link;
		}

		public override void SetValue(DeleteLinkLearningLimitRequest parent, Utilities.MacAddress value) {
			parent.Link = value;
		}

		public override Utilities.MacAddress GetValue(DeleteLinkLearningLimitResponse parent) {
			return parent.Link;
		}

		public override void SetValue(DeleteLinkLearningLimitResponse parent, Utilities.MacAddress value) {
			parent.Link = value;
		}
	}
}
