using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// Deletes a link and its associated SLA parameters
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	public sealed class DeleteLinkSlaRequest : PackableBase,
		IMessageRequest, IEquatable<DeleteLinkSlaRequest> {

		/// <summary>
		/// Target is the only field; the constructor and the setter keep it non-null.
		/// </summary>
		private MacAddress target;

		/// <summary>
		/// Constructs a DeleteLinkSlaRequest with all values zeroed
		/// </summary>
		public DeleteLinkSlaRequest() {
			target = new MacAddress();
		}

	                /// <summary>
	                /// Constructor that sets all fields of a DeleteLinkSlaRequest
	                /// </summary>
	                /// <param name="target">Logical link to delete</param>
	                public DeleteLinkSlaRequest(MacAddress target) : this() {
				// The setter throws on null even though this() has already set a default.
				Target = target;
			}

	                /// <summary>
	                /// Logical link to delete; must not be null
	                /// </summary>
	                public MacAddress Target {
	                        get { return this.target; }
	                        set {
	                                if (value == null) {
	                                        throw new ArgumentNullException();
	                                }
	                                target = value;
	                        }
	                }


		/// <summary>
		/// The Message ID value
		/// </summary>
		ushort IMessagePart.MessageID { get { return 398; } }

		/// <summary>
		/// Sends the request and gets the response.
		/// </summary>
		/// <param name="olt">The OLT communication object to send the request on</param>
		/// <returns>The results of the send operation</returns>
		public SendResult Send(OltCommunication olt) {
			// A new empty response is passed in to receive the reply.
			return new SendResult(
				olt.Send(this, new DeleteLinkSlaResponse()));
		}

		/// <summary>
		/// Sends the request and gets the response.
		/// </summary>
		/// <param name="olt">The OLT communication object to send the request on</param>
		/// <param name="timeout">The amount of time to wait each attempt</param>
		/// <returns>The results of the send operation</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout) {
			return new SendResult(
				olt.Send(this, new DeleteLinkSlaResponse(), timeout));
		}

		/// <summary>
		/// Sends the request and gets the response.
		/// </summary>
		/// <param name="olt">The OLT communication object to send the request on</param>
		/// <param name="timeoutMs">The amount of time to wait each attempt (in milliseconds)</param>
		/// <returns>The results of the send operation</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs) {
			return new SendResult(
				olt.Send(this, new DeleteLinkSlaResponse(), timeoutMs));
		}

		/// <summary>
		/// The result of sending a DeleteLinkSlaRequest
		/// </summary>
		public sealed class SendResult : SendMessageResponse {
			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="result">Send command result</param>
			internal SendResult(SendMessageResponse result) : base(result) {
				// A successful delete must echo the same link; a mismatch throws instead of
				// returning a result for the wrong link.
				if(IsSuccess && !Request.Target.Equals(Response.Target)) {
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
				}
			}

			/// <summary>
			/// The request object after the send took place
			/// <example>
			/// <code source="ExampleCodeSnippets.cs" region="DeleteLinkSlaRequest.SendResult.Request" lang="CS"/>
			/// </example>
			/// </summary>
			public new DeleteLinkSlaRequest Request {
				get { return (DeleteLinkSlaRequest)base.Request; }
			}

			/// <summary>
			/// The response from the send command
			/// <example>
			/// <code source="ExampleCodeSnippets.cs" region="DeleteLinkSlaRequest.SendResult.Response" lang="CS"/>
			/// </example>
			/// </summary>
			public new DeleteLinkSlaResponse Response {
				get { return (DeleteLinkSlaResponse)base.Response; }
			}
		}

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type
		/// </summary>
		/// <param name="other">An object to compare with this object</param>
		public bool Equals(DeleteLinkSlaRequest other) {
			if(other == null) { return false; }
			return
				Target.Equals(other.Target);
		}

		/// <summary>
		/// Packs a message into a binary writer object
		/// </summary>
		/// <param name="writer">The writer object to write to</param>
		public override void Pack(BinaryWriter writer) {
			// The whole body is the 6-byte Target, and Unpack reads it back into the same object.
			Target.Pack(writer);
		}

		/// <summary>
		/// Unpacks a message from a binary reader object
		/// </summary>
		/// <param name="reader">The reader object to read from</param>
		public override void Unpack(BinaryReader reader) {
			Target.Unpack(reader);
		}

		/// <summary>
		/// The length of the DeleteLinkSlaRequest object in bytes
		/// </summary>
		/// <returns>The byte length of the object</returns>
		public int GetByteLength() {
			int byteLength = 0;
			// 6 bytes is the fixed size of the Target address, and it is the only thing this
			// message packs.
			byteLength += 6;
			return byteLength;
		}

		/// <summary>
		/// Clones the DeleteLinkSlaRequest object
		/// </summary>
		/// <returns>A clone of the DeleteLinkSlaRequest object</returns>
		public DeleteLinkSlaRequest Clone() {
			DeleteLinkSlaRequest clone = new DeleteLinkSlaRequest();
			// The Target is cloned, so the copy does not share its address object with the
			// original.
			clone.Target = this.Target.Clone();
			return clone;
		}

		/// <summary>
		/// Clones the DeleteLinkSlaRequest object
		/// </summary>
		/// <returns>A clone of the DeleteLinkSlaRequest object</returns>
		object ICloneable.Clone() {
			return this.Clone();
		}
	}
}
