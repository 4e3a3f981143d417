using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// Request that asks the OLT to clear the static MAC table entries for one link. Its only field
	/// is the link's MAC address, which the response must echo back.
	/// </summary>
	public sealed class ClearAllOltStaticMacTableForLinkRequest : PackableBase, IMessageRequest, IEquatable<ClearAllOltStaticMacTableForLinkRequest> {
		MacAddress link;

		public ClearAllOltStaticMacTableForLinkRequest() {
			// The field is never null, so Equals, Pack and Clone can use Link without checking it.
			link = new MacAddress();
		}

		public ClearAllOltStaticMacTableForLinkRequest(MacAddress link) : this() {
			Link = link;
		}

		public MacAddress Link {
			get { return link; }
			set {
				// Rejecting null keeps the non-null invariant that packing, comparing and cloning
				// depend on.
				if (value == null) throw new ArgumentNullException();
				link = value;
			}
		}

		#region IMessagePart explicit implementation

		ushort IMessagePart.MessageID {
			get { return ClearAllOltStaticMacTableForLinkDescriptor.MESSAGE_ID; }
		}

		#endregion

		/// <summary>
		///   Sends the ClearAllOltStaticMacTableForLink request
		///   and returns a strongly-typed result object
		/// </summary>
		/// <param name="olt"> communication object to use to send the message </param>
		public SendResult Send(OltCommunication olt) {
			// The empty response is filled from the reply. SendResult then checks that its link
			// matches.
			return new SendResult(olt.Send(this, new ClearAllOltStaticMacTableForLinkResponse()));
		}

		/// <summary>
		///   Sends the ClearAllOltStaticMacTableForLink request
		///   and returns a strongly-typed result object
		/// </summary>
		/// <param name="olt"> communication object to use to send the message </param>
		/// <param name="timeout"> overrides the timeout associated with the communication </param>
		public SendResult Send(OltCommunication olt, TimeSpan timeout) {
			return new SendResult(olt.Send(this, new ClearAllOltStaticMacTableForLinkResponse(), timeout));
		}

		/// <summary>
		///   Sends the ClearAllOltStaticMacTableForLink request
		///   and returns a strongly-typed result object
		/// </summary>
		/// <param name="olt"> communication object to use to send the message </param>
		/// <param name="timeoutMs"> overrides the timeout associated with the communication, in milliseconds </param>
		public SendResult Send(OltCommunication olt, int timeoutMs) {
			return new SendResult(olt.Send(this, new ClearAllOltStaticMacTableForLinkResponse(), timeoutMs));
		}

		/// <summary>
		///   Result that is returned back from a send operation
		///   Has strongly-typed request and response properties. Will throw an exception
		///   on success when values of the request and response ID fields don't match.
		/// </summary>
		public sealed class SendResult : SendMessageResponse {
			/// <summary>
			/// The check runs only on success, when Response is non-null. A different link in the
			/// reply throws IDFieldMismatchException.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result) {

				if (IsSuccess && !Request.Link.Equals(Response.Link)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link));
			}
			/// <summary>
			///   The strongly-type request that was sent out
			/// </summary>
			public new ClearAllOltStaticMacTableForLinkRequest Request {
				get { return (ClearAllOltStaticMacTableForLinkRequest)((SendMessageResponse)this).Request; }
			}

			/// <summary>
			///   The response, or null if the send did not succeed
			/// </summary>
			public new ClearAllOltStaticMacTableForLinkResponse Response {
				get { return (ClearAllOltStaticMacTableForLinkResponse)((SendMessageResponse)this).Response; }
			}
		}

		#region IEquatable<ClearAllOltStaticMacTableForLinkRequest> Members

		/// <summary>
		/// Two requests are equal when their links are equal, since the link is their only field.
		/// </summary>
		public bool Equals(ClearAllOltStaticMacTableForLinkRequest other) {
			if (other == null) return false;
			return Link.Equals(other.Link);
		}

		#endregion

		#region Overrides of PackableBase

		/// <summary>
		/// The wire form is only the link address, so Pack, Unpack and GetByteLength must stay in
		/// step.
		/// </summary>
		public override void Pack(BinaryWriter writer) {
			Link.Pack(writer);
		}

		public override void Unpack(BinaryReader reader) {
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
		public new ClearAllOltStaticMacTableForLinkRequest Clone() {
			var ret = new ClearAllOltStaticMacTableForLinkRequest();
			// Cloning the link keeps the copy from sharing the mutable MacAddress instance.
			ret.Link = Link.Clone();
			return ret;
		}

		object ICloneable.Clone() {
			return Clone();
		}

	}

	/// <summary>
	/// The reply to the clear-static request. It carries only the link for the SendResult
	/// comparison.
	/// </summary>
	public sealed class ClearAllOltStaticMacTableForLinkResponse : PackableBase, IMessageResponse, IEquatable<ClearAllOltStaticMacTableForLinkResponse> {
		MacAddress link;

		public ClearAllOltStaticMacTableForLinkResponse() {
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
			get { return ClearAllOltStaticMacTableForLinkDescriptor.MESSAGE_ID; }
		}

		#endregion

		#region IEquatable<ClearAllOltStaticMacTableForLinkResponse> Members

		public bool Equals(ClearAllOltStaticMacTableForLinkResponse other) {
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
		public new ClearAllOltStaticMacTableForLinkResponse Clone() {
			var ret = new ClearAllOltStaticMacTableForLinkResponse();
			ret.Link = Link.Clone();
			return ret;
		}

		object ICloneable.Clone() {
			return Clone();
		}

	}
}
