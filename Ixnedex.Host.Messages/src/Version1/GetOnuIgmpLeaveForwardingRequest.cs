/*
 * Request for message 0x218 that asks the OLT how one ONU, given by MAC address, forwards IGMP
 * leaves it does not recognise. Each Send overload calls TrySend and then calls
 * ThrowErrorExceptions on the result. TrySend hands the result back without that call. The nested
 * SendResult rejects a successful reply whose Onu differs from the request's Onu, and exposes the
 * request and response with their concrete types.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1 {
    public class GetOnuIgmpLeaveForwardingRequest : GetOnuIgmpLeaveForwardingRequestBase, IMessageRequest, IEquatable<GetOnuIgmpLeaveForwardingRequest>, ICloneable {
        public GetOnuIgmpLeaveForwardingRequest() : base() { }
		
		public GetOnuIgmpLeaveForwardingRequest(MacAddress onu) : this() { Onu = onu; }
		
        ushort IMessagePart.MessageID { get { return 0x218; } }
		
		public SendResult TrySend(OltCommunication olt) {
			// A new empty response is passed for the transport to fill.
			return new SendResult(olt.Send(this, new GetOnuIgmpLeaveForwardingResponse()));
		}
		
		public SendResult Send(OltCommunication olt) {
			var result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}
		
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
			// The TimeSpan and millisecond overloads pass the timeout straight to
			// OltCommunication.Send and otherwise match the overloads without a timeout.
			return new SendResult(olt.Send(this, new GetOnuIgmpLeaveForwardingResponse(), timeout));
		}
		
		public SendResult Send(OltCommunication olt, TimeSpan timeout) {
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		
		public SendResult TrySend(OltCommunication olt, int timeoutMs) {
			return new SendResult(olt.Send(this, new GetOnuIgmpLeaveForwardingResponse(), timeoutMs));
		}
		
		public SendResult Send(OltCommunication olt, int timeoutMs) {
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

        public bool Equals(GetOnuIgmpLeaveForwardingRequest other) {
            #region Default Equality Base

            // The cast to object keeps the null test a reference comparison.
            if((object)other == null) return false;
            return base.Equals(other);
            #endregion
        }


		#region IMessageRequest Pack/Unpack
        /// <summary>
        /// Pure forwarding to the base. The request's bytes and length are those of the base class.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            base.Unpack(reader);
        }
		
		public override int GetByteLength() {
			var length = base.GetByteLength();
			return length;
		}
		#endregion

        public GetOnuIgmpLeaveForwardingRequest Clone() {
            var clone = new GetOnuIgmpLeaveForwardingRequest();
            // The MAC address is cloned so the copy holds its own instance.
            clone.Onu = Onu.Clone();
            return clone;
        }
        object ICloneable.Clone() { return Clone(); }

        #region Convert To Response
        /// <summary>
        /// Produces a Set response that contains only a clone of this request's Onu.
        /// </summary>
        public SetOnuIgmpLeaveForwardingResponse ToSetResponse() {
            var resp = new SetOnuIgmpLeaveForwardingResponse();
            resp.Onu = Onu.Clone();
            return resp;
        }
        #endregion
		
		#region Request Response Types
		public class SendResult : SendMessageResponse {
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// The comparison happens only when IsSuccess is true. The exception comes from the
				// constructor, so it reaches callers of TrySend as well as Send.
				if(IsSuccess && !Request.Onu.Equals(Response.Onu)) {
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
				}
			}
			
			/// <summary>
			/// The hiding properties cast the stored base objects back to the concrete message
			/// types.
			/// </summary>
			public new GetOnuIgmpLeaveForwardingRequest Request {
				get { return (GetOnuIgmpLeaveForwardingRequest)base.Request; }
			}
			
			public new GetOnuIgmpLeaveForwardingResponse Response {
				get { return (GetOnuIgmpLeaveForwardingResponse)base.Response; }
			}
		}
		#endregion
    }
}
