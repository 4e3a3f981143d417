/*
 * Request for message 0x30 that asks the OLT for one ONU port's bridging mode. Port is its only
 * content, and packing and equality come from the base class. Each Send overload calls its TrySend
 * counterpart and then calls ThrowErrorExceptions on the result. TrySend returns the result
 * without that call. The nested SendResult wraps the framework's reply, rejects a reply for a
 * different port, and exposes the request and response with their concrete types.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1 {
    public class GetOnuBridgingModeRequest : GetOnuBridgingModeRequestBase, IMessageRequest, IEquatable<GetOnuBridgingModeRequest>, ICloneable {
        public GetOnuBridgingModeRequest() : base() { }
		
		public GetOnuBridgingModeRequest(PortLabel port) : this() { Port = port; }
		
        ushort IMessagePart.MessageID { get { return 0x30; } }
		
		public SendResult TrySend(OltCommunication olt) {
			// A new empty response object is passed in so the transport has a typed target to fill
			// for this exchange.
			return new SendResult(olt.Send(this, new GetOnuBridgingModeResponse()));
		}
		
		public SendResult Send(OltCommunication olt) {
			var result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}
		
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
			// Same as the overload without a timeout, except the TimeSpan or the millisecond count
			// is passed on to OltCommunication.Send.
			return new SendResult(olt.Send(this, new GetOnuBridgingModeResponse(), timeout));
		}
		
		public SendResult Send(OltCommunication olt, TimeSpan timeout) {
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		
		public SendResult TrySend(OltCommunication olt, int timeoutMs) {
			return new SendResult(olt.Send(this, new GetOnuBridgingModeResponse(), timeoutMs));
		}
		
		public SendResult Send(OltCommunication olt, int timeoutMs) {
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

        public bool Equals(GetOnuBridgingModeRequest other) {
            #region Default Equality Base

            // The cast to object makes this a reference null check that ignores any overloaded ==
            // operator.
            if((object)other == null) return false;
            return base.Equals(other);
            #endregion
        }


		#region IMessageRequest Pack/Unpack
        /// <summary>
        /// These overrides only forward to the base, so the wire layout and length are exactly the
        /// base class's.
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

        public GetOnuBridgingModeRequest Clone() {
            var clone = new GetOnuBridgingModeRequest();
            // Port is cloned so the copy and the original do not share one PortLabel instance.
            clone.Port = Port.Clone();
            return clone;
        }
        object ICloneable.Clone() { return Clone(); }

        #region Convert To Response
        /// <summary>
        /// The Set response built here holds only this request's Port, as a cloned copy.
        /// </summary>
        public SetOnuBridgingModeResponse ToSetResponse() {
            var resp = new SetOnuBridgingModeResponse();
            resp.Port = Port.Clone();
            return resp;
        }
        #endregion
		
		#region Request Response Types
		public class SendResult : SendMessageResponse {
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// The check runs only on success. Because it throws inside the constructor,
				// TrySend throws IDFieldMismatchException as well as Send. For example, a request
				// for one port answered with another port's data never reaches the caller as a
				// result.
				if(IsSuccess && !Request.Port.Equals(Response.Port)) {
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
				}
			}
			
			/// <summary>
			/// Each hiding property casts the base object to the concrete message type.
			/// </summary>
			public new GetOnuBridgingModeRequest Request {
				get { return (GetOnuBridgingModeRequest)base.Request; }
			}
			
			public new GetOnuBridgingModeResponse Response {
				get { return (GetOnuBridgingModeResponse)base.Response; }
			}
		}
		#endregion
    }
}
