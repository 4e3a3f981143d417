using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// Creates or re-writes a link to manage SLA parameters
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	public sealed class SetLinkSlaRequest : PackableBase,
		IMessageRequest, IEquatable<SetLinkSlaRequest> {

		/// <summary>
		/// The constructors give all three fields non-null defaults, and the setters keep them
		/// non-null, so Pack, Equals and Clone never need null checks.
		/// </summary>
		private MacAddress target;
		private SlaQueueParams param;
		private SlaDbaParams dba;

		/// <summary>
		/// Constructs a SetLinkSlaRequest with all values zeroed
		/// </summary>
		public SetLinkSlaRequest() {
			target = new MacAddress();
			param = new SlaQueueParams();
			dba = new SlaDbaParams();
		}

                /// <summary>
                /// Constructor that sets all fields of a SetLinkSlaRequest
                /// </summary>
                /// <param name="target">Logical link to manage</param>
                /// <param name="param">SLA parameters</param>
                /// <param name="dba">DBA parameters</param>
                public SetLinkSlaRequest(MacAddress target, SlaQueueParams param, SlaDbaParams dba) : this() {
			// The values go through the setters, so a null argument throws even though this() has
			// already filled in defaults.
			Target = target;
			Param = param;
			Dba = dba;
		}

                /// <summary>
                /// Logical link to manage;  must not be null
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
                /// SLA parameters;  must not be null
                /// </summary>
                public SlaQueueParams Param {
                        get { return this.param; }
                        set {
                                if (value == null) {
                                        throw new ArgumentNullException();
                                }
                                param = value;
                        }
                }


                /// <summary>
                /// DBA parameters;  must not be null
                /// </summary>
                public SlaDbaParams Dba {
                        get { return this.dba; }
                        set {
                                if (value == null) {
                                        throw new ArgumentNullException();
                                }
                                dba = value;
                        }
                }


		/// <summary>
		/// The Message ID value
		/// </summary>
		ushort IMessagePart.MessageID { get { return 397; } }

		/// <summary>
		/// Sends the request and gets the response.
		/// </summary>
		/// <param name="olt">The OLT communication object to send the request on</param>
		/// <returns>The results of the send operation</returns>
		public SendResult Send(OltCommunication olt) {
			// A new empty response is passed in for the reply to be unpacked into.
			return new SendResult(
				olt.Send(this, new SetLinkSlaResponse()));
		}

		/// <summary>
		/// Sends the request and gets the response.
		/// </summary>
		/// <param name="olt">The OLT communication object to send the request on</param>
		/// <param name="timeout">The amount of time to wait each attempt</param>
		/// <returns>The results of the send operation</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout) {
			return new SendResult(
				olt.Send(this, new SetLinkSlaResponse(), timeout));
		}

		/// <summary>
		/// Sends the request and gets the response.
		/// </summary>
		/// <param name="olt">The OLT communication object to send the request on</param>
		/// <param name="timeoutMs">The amount of time to wait each attempt (in milliseconds)</param>
		/// <returns>The results of the send operation</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs) {
			return new SendResult(
				olt.Send(this, new SetLinkSlaResponse(), timeoutMs));
		}

		/// <summary>
		/// The result of sending a SetLinkSlaRequest
		/// </summary>
		public sealed class SendResult : SendMessageResponse {
			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="result">Send command result</param>
			internal SendResult(SendMessageResponse result) : base(result) {
				// A reply counts only if it names the same link as the request; a failed send
				// skips this check, so its Response is not compared.
				if(IsSuccess && !Request.Target.Equals(Response.Target)) {
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
				}
			}

			/// <summary>
			/// The request object after the send took place
			/// <example>
			/// <code source="ExampleCodeSnippets.cs" region="SetLinkSlaRequest.SendResult.Request" lang="CS"/>
			/// </example>
			/// </summary>
			public new SetLinkSlaRequest Request {
				get { return (SetLinkSlaRequest)base.Request; }
			}

			/// <summary>
			/// The response from the send command
			/// <example>
			/// <code source="ExampleCodeSnippets.cs" region="SetLinkSlaRequest.SendResult.Response" lang="CS"/>
			/// </example>
			/// </summary>
			public new SetLinkSlaResponse Response {
				get { return (SetLinkSlaResponse)base.Response; }
			}
		}

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type
		/// </summary>
		/// <param name="other">An object to compare with this object</param>
		public bool Equals(SetLinkSlaRequest other) {
			if(other == null) { return false; }
			// All three fields must match; the comparison is by value, not by reference.
			return
				Target.Equals(other.Target) &&
				Param.Equals(other.Param) &&
				Dba.Equals(other.Dba);
		}

		/// <summary>
		/// Packs a message into a binary writer object
		/// </summary>
		/// <param name="writer">The writer object to write to</param>
		public override void Pack(BinaryWriter writer) {
			// The wire order is Target, Param, Dba, and Unpack must read the fields in the same
			// order.
			Target.Pack(writer);
			Param.Pack(writer);
			Dba.Pack(writer);
		}

		/// <summary>
		/// Unpacks a message from a binary reader object
		/// </summary>
		/// <param name="reader">The reader object to read from</param>
		[SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals")]
		public override void Unpack(BinaryReader reader) {
			// Unpacking fills in the existing field objects and does not replace them with new
			// ones.
			Target.Unpack(reader);
			Param.Unpack(reader);
			Dba.Unpack(reader);
		}

		/// <summary>
		/// The length of the SetLinkSlaRequest object in bytes
		/// </summary>
		/// <returns>The byte length of the object</returns>
		public int GetByteLength() {
			int byteLength = 0;
			// The 6 bytes are the Target address, which has a fixed size; the other two parts
			// report their own lengths. For example, if Param were 10 bytes and Dba 8, the total
			// would be 24.
			byteLength += 6;
			byteLength += Param.GetByteLength();
			byteLength += Dba.GetByteLength();
			return byteLength;
		}

		/// <summary>
		/// Clones the SetLinkSlaRequest object
		/// </summary>
		/// <returns>A clone of the SetLinkSlaRequest object</returns>
		public SetLinkSlaRequest Clone() {
			// Each field is cloned, so changing the copy never changes this request.
			SetLinkSlaRequest clone = new SetLinkSlaRequest();
			clone.Target = this.Target.Clone();
			clone.Param = this.Param.Clone();
			clone.Dba = this.Dba.Clone();
			return clone;
		}

		/// <summary>
		/// Clones the SetLinkSlaRequest object
		/// </summary>
		/// <returns>A clone of the SetLinkSlaRequest object</returns>
		object ICloneable.Clone() {
			return this.Clone();
		}

		/// <summary>
		/// Converts this SetLinkSlaRequest to the corresponding GetLinkSlaResponse
		/// </summary>
		/// <returns>A response with the same parameters</returns>
		public GetLinkSlaResponse ToGetResponse() {
			// The result copies every field, so editing the converted response does not touch this
			// request.
			GetLinkSlaResponse converted = new GetLinkSlaResponse();
			converted.Target = this.Target.Clone();
			converted.Param = this.Param.Clone();
			converted.Dba = this.Dba.Clone();
			return converted;
		}
	}
}
