using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// Request that asks the OLT to clear the dynamic MAC table entries for one link. Its only
	/// field is the link's MAC address, which also serves as the ID field that the response must
	/// echo back.
	/// </summary>
	public sealed class ClearAllOltDynamicMacTableForLinkRequest : PackableBase, IMessageRequest, IEquatable<ClearAllOltDynamicMacTableForLinkRequest> {
		MacAddress link;

		public ClearAllOltDynamicMacTableForLinkRequest() {
			// The field is never null, so Equals, Pack and Clone can dereference Link without
			// checking it.
			link = new MacAddress();
		}

		public ClearAllOltDynamicMacTableForLinkRequest(MacAddress link) : this() {
			Link = link;
		}

		public MacAddress Link {
			get { return link; }
			set {
				// Rejecting null keeps the non-null invariant that Pack, Unpack, Equals and Clone
				// all rely on.
				if (value == null) throw new ArgumentNullException();
				link = value;
			}
		}

		#region IMessagePart explicit implementation

		ushort IMessagePart.MessageID {
			get { return ClearAllOltDynamicMacTableForLinkDescriptor.MESSAGE_ID; }
		}

		#endregion

		/// <summary>
		///   Sends the ClearAllOltDynamicMacTableForLink request
		///   and returns a strongly-typed result object
		/// </summary>
		/// <param name="olt"> communication object to use to send the message </param>
		public SendResult Send(OltCommunication olt) {
			// A fresh response object is passed in so the framework can unpack the reply into it.
			// SendResult then checks that reply's link.
			return new SendResult(olt.Send(this, new ClearAllOltDynamicMacTableForLinkResponse()));
		}

		/// <summary>
		///   Sends the ClearAllOltDynamicMacTableForLink request
		///   and returns a strongly-typed result object
		/// </summary>
		/// <param name="olt"> communication object to use to send the message </param>
		/// <param name="timeout"> overrides the timeout associated with the communication </param>
		public SendResult Send(OltCommunication olt, TimeSpan timeout) {
			return new SendResult(olt.Send(this, new ClearAllOltDynamicMacTableForLinkResponse(), timeout));
		}

		/// <summary>
		///   Sends the ClearAllOltDynamicMacTableForLink request
		///   and returns a strongly-typed result object
		/// </summary>
		/// <param name="olt"> communication object to use to send the message </param>
		/// <param name="timeoutMs"> overrides the timeout associated with the communication, in milliseconds </param>
		public SendResult Send(OltCommunication olt, int timeoutMs) {
			return new SendResult(olt.Send(this, new ClearAllOltDynamicMacTableForLinkResponse(), timeoutMs));
		}

		/// <summary>
		///   Result that is returned back from a send operation
		///   Has strongly-typed request and response properties. Will throw an exception
		///   on success when values of the request and response ID fields don't match.
		/// </summary>
		public sealed class SendResult : SendMessageResponse {
			/// <summary>
			/// The check runs only on success because Response is null when the send fails. A reply
			/// for a different link throws here rather than being returned.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result) {

				if (IsSuccess && !Request.Link.Equals(Response.Link)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link));
			}
			/// <summary>
			///   The strongly-type request that was sent out
			/// </summary>
			public new ClearAllOltDynamicMacTableForLinkRequest Request {
				get { return (ClearAllOltDynamicMacTableForLinkRequest)((SendMessageResponse)this).Request; }
			}

			/// <summary>
			///   The response, or null if the send did not succeed
			/// </summary>
			public new ClearAllOltDynamicMacTableForLinkResponse Response {
				get { return (ClearAllOltDynamicMacTableForLinkResponse)((SendMessageResponse)this).Response; }
			}
		}

		#region IEquatable<ClearAllOltDynamicMacTableForLinkRequest> Members

		/// <summary>
		/// Two requests are equal when their links are equal, since the link is their only field.
		/// </summary>
		public bool Equals(ClearAllOltDynamicMacTableForLinkRequest other) {
			if (other == null) return false;
			return Link.Equals(other.Link);
		}

		#endregion

		#region Overrides of PackableBase

		public override void Pack(BinaryWriter writer) {
			// The wire form is just the link, so Pack, Unpack and GetByteLength must change
			// together.
			Link.Pack(writer);
		}

		public override void Unpack(BinaryReader reader) {
			// Unpack fills the existing MacAddress in place instead of replacing it.
			Link.Unpack(reader);
		}

		#endregion
		#region IHasByteLength implementation
		/// <summary>
		/// The length is six bytes for the MAC address. It must match what MacAddress.Pack writes.
		/// </summary>
		public int GetByteLength() {
			var length = 0;
			length += 6;
			return length;
		}
		#endregion

		/// <summary>
		///   Performs a deep clone of this request
		/// </summary>
		public new ClearAllOltDynamicMacTableForLinkRequest Clone() {
			var ret = new ClearAllOltDynamicMacTableForLinkRequest();
			// Cloning the link keeps the copy from sharing a mutable MacAddress with this request.
			ret.Link = Link.Clone();
			return ret;
		}

		object ICloneable.Clone() {
			return Clone();
		}

	}

	/// <summary>
	/// The reply to the clear-dynamic request. It carries only the link, which SendResult compares
	/// against the request.
	/// </summary>
	public sealed class ClearAllOltDynamicMacTableForLinkResponse : PackableBase, IMessageResponse, IEquatable<ClearAllOltDynamicMacTableForLinkResponse> {
		MacAddress link;

		public ClearAllOltDynamicMacTableForLinkResponse() {
			// The field is never null, so Unpack can fill it in place as soon as the response is
			// constructed.
			link = new MacAddress();
		}

		public MacAddress Link {
			get { return link; }
			set {
				if (value == null) throw new ArgumentNullException();
				link = value;
			}
		}

		#region IMessagePart explicit implementation

		ushort IMessagePart.MessageID {
			get { return ClearAllOltDynamicMacTableForLinkDescriptor.MESSAGE_ID; }
		}

		#endregion

		#region IEquatable<ClearAllOltDynamicMacTableForLinkResponse> Members

		public bool Equals(ClearAllOltDynamicMacTableForLinkResponse other) {
			if (other == null) return false;
			return Link.Equals(other.Link);
		}

		#endregion

		#region Overrides of PackableBase

		public override void Pack(BinaryWriter writer) {
			Link.Pack(writer);
		}

		public override void Unpack(BinaryReader reader) {
			Link.Unpack(reader);
		}

		#endregion
		#region IHasByteLength implementation
		/// <summary>
		/// The length is six bytes for the packed link address, the same as the request.
		/// </summary>
		public int GetByteLength() {
			var length = 0;
			length += 6;
			return length;
		}
		#endregion

		/// <summary>
		///   Performs a deep clone of this response
		/// </summary>
		public new ClearAllOltDynamicMacTableForLinkResponse Clone() {
			var ret = new ClearAllOltDynamicMacTableForLinkResponse();
			ret.Link = Link.Clone();
			return ret;
		}

		object ICloneable.Clone() {
			return Clone();
		}

	}
}
