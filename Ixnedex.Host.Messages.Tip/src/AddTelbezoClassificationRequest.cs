using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using System.Collections.Generic;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	///Request to configure TELBEZO classification on ONU port
	/// </summary>
    public sealed class AddTelbezoClassificationRequest : PackableBase, IMessageRequest, IEquatable<AddTelbezoClassificationRequest> {
        private TelbezoOnuPortLabel targetPort;
		private BoundedList<TelbezoOnuClassifRule> rules;
		/// <summary>
		/// Constructor for AddTelbezoClassificationRequest
		/// </summary>
		public AddTelbezoClassificationRequest() {
			this.targetPort = new TelbezoOnuPortLabel();
			this.rules = new BoundedList<TelbezoOnuClassifRule>();
		}
		/// <summary>
		/// Constructor for AddTelbezoClassificationRequest
		/// </summary>
		public AddTelbezoClassificationRequest(TelbezoOnuPortLabel targetPort, IEnumerable<TelbezoOnuClassifRule> rules):this() {
		    this.TargetPort = targetPort;
		    this.Rules.AddRange(rules);
		}
		/// <summary>
		///target ONU port
		/// </summary>
        public TelbezoOnuPortLabel TargetPort {
			get { return targetPort; }
        	set {
				if(value == null) throw new ArgumentNullException();
				this.targetPort = value;
			}
        }
		/// <summary>
		///Number of instances of Rules
		/// </summary>
        public byte RulesCount {
        	// One byte on the wire limits a packed request to 255 rules; the cast keeps only the
        	// low eight bits of larger counts.
        	get { return (byte)(this.Rules.Count); }
        }
		/// <summary>
		///classification rule
		/// </summary>
        public BoundedList<TelbezoOnuClassifRule> Rules {
			get { return rules; }
        	set {
				if(value == null) throw new ArgumentNullException();
				// The bounds must match those of the list created in the constructor, so a list
				// cloned from any message in this family can be used here.
				if(value.MinimumEntries != this.rules.MinimumEntries || value.MaximumEntries != this.rules.MaximumEntries) {
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				this.rules = value;
			}
        }
        /// <summary>
        /// The Add request and the Add response share this ID, and the descriptor converters use
        /// the same value.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x011D; } }
		/// <summary>
		/// Sends this request over olt and wraps the outcome in a SendResult
		/// </summary>
		/// <param name="olt">The OltCommunication over which to send the request</param>
		/// <returns>The SendResult created</returns>
		public AddTelbezoClassificationRequest.SendResult Send(OltCommunication olt) {
			return new SendResult(olt.Send(
				this,
				new AddTelbezoClassificationResponse()
			));
		}
		/// <summary>
		/// Sends this request over olt with a timeout and wraps the outcome in a SendResult
		/// </summary>
		/// <param name="olt">The OltCommunication over which to send the request</param>
		/// <param name="timeout">The amount of time to wait for a response</param>
		/// <returns>The result of send request</returns>
		public AddTelbezoClassificationRequest.SendResult Send(OltCommunication olt, TimeSpan timeout) {
			return new SendResult(olt.Send(
				this,
				new AddTelbezoClassificationResponse(),
				timeout
			));
		}
		/// <summary>
		/// Sends this request over olt with a timeout in milliseconds and wraps the outcome in a SendResult
		/// </summary>
		/// <param name="olt">The OltCommunication over which to send the request</param>
		/// <param name="timeoutMs">The time to wait for a response in milliseconds</param>
		/// <returns>The result of the send request</returns>
		public AddTelbezoClassificationRequest.SendResult Send(OltCommunication olt, int timeoutMs) {
			return new SendResult(olt.Send(
				this,
				new AddTelbezoClassificationResponse(),
				timeoutMs
			));
		}
		/// <summary>
		/// The type of the response to this request
		/// </summary>
		public sealed class SendResult : SendMessageResponse {
			/// <summary>
			/// A successful reply must name the same port as the request. A mismatch raises
			/// IDFieldMismatchException, so callers never get a result that refers to another port.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result) {
                if (IsSuccess && !Request.TargetPort.Equals(Response.TargetPort)) {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
                }
            }
			/// <summary>
			/// The request
			/// </summary>
			public new AddTelbezoClassificationRequest Request {
				get { return (AddTelbezoClassificationRequest)base.Request; }
			}
			/// <summary>
			/// The response
			/// </summary>
			public new AddTelbezoClassificationResponse Response {
				get { return (AddTelbezoClassificationResponse)base.Response; }
			}
		}
		/// <summary>
		/// Test if other is semantically equivalent
		/// </summary>
        public bool Equals(AddTelbezoClassificationRequest other) {
			if(other == null) return false;
            return 
			this.TargetPort.Equals(other.TargetPort) &&
			this.Rules.EntriesEqual(other.Rules);
        }
        /// <summary>
        /// Method that writes a packed version of the message to writer using the format defined by the interface
        /// </summary>
        /// <param name="writer">The writer</param>
        public override void Pack(BinaryWriter writer) {
			this.TargetPort.Pack(writer);
			writer.Write(this.RulesCount);
			for(int _i = 0; _i < this.Rules.Count; _i++) {
				this.Rules[_i].Pack(writer);
			}
        }

        /// <summary>
        /// Method that sets the fields of the this instance to the unpacked pack using the format defined by the interface
        /// </summary>
        /// <param name="reader">The reader</param>
        public override void Unpack(BinaryReader reader) {
			this.TargetPort.Unpack(reader);
			byte rules_length = reader.ReadByte();
			// Clearing first makes an unpack replace the earlier contents; the loop then reads
			// exactly as many rules as the count byte states, none when it is zero.
			this.Rules.Clear();
			while(this.Rules.Count < rules_length) {
				TelbezoOnuClassifRule var = new TelbezoOnuClassifRule();
				var.Unpack(reader);
				this.Rules.Add(var);
			}
        }

		/// <summary>
		/// Gets the length of the message
		/// </summary>
		/// <returns>The length of the message in bytes</returns>
		public int GetByteLength() {
			int byteCount = 0;
			byteCount += this.TargetPort.GetByteLength();
			byteCount += sizeof(byte); // rules_length
			for(int _i = 0; _i < this.Rules.Count; _i++) {
				byteCount += this.Rules[_i].GetByteLength();
			}
			return byteCount;
		}
		/// <summary>
		/// Creates a new AddTelbezoClassificationRequest with the same values as the current instance
		/// </summary>
		/// <returns>A new AddTelbezoClassificationRequest cloned from the current instance</returns>
		public AddTelbezoClassificationRequest Clone() {
			AddTelbezoClassificationRequest clone = new AddTelbezoClassificationRequest();
			clone.TargetPort = this.TargetPort.Clone();
			clone.Rules = this.Rules.Clone();
			return clone;
		}
		object ICloneable.Clone() { return this.Clone(); }
		/// <summary>
		/// Creates GetTelbezoClassificationResponse with copies of TargetPort and Rules
		/// </summary>
		/// <returns>GetTelbezoClassificationResponse with copies of TargetPort and Rules</returns>
		public GetTelbezoClassificationResponse ToGetResponse() {
			GetTelbezoClassificationResponse clone = new GetTelbezoClassificationResponse();
			clone.TargetPort = this.TargetPort.Clone();
			clone.Rules = this.Rules.Clone();
			return clone;
		}
		/// <summary>
		/// Creates DeleteTelbezoClassificationRequest with copies of TargetPort and Rules
		/// </summary>
		/// <returns>DeleteTelbezoClassificationRequest with copies of TargetPort and Rules</returns>
		public DeleteTelbezoClassificationRequest ToDeleteRequest() {
			DeleteTelbezoClassificationRequest clone = new DeleteTelbezoClassificationRequest();
			clone.TargetPort = this.TargetPort.Clone();
			clone.Rules = this.Rules.Clone();
			return clone;
		}
	}
}
