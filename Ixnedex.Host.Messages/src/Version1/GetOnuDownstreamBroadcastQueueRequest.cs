/*
 * Request half of message 151, asking the OLT for an ONU's downstream broadcast queues. It holds
 * only the ONU MAC, which comes from its base class; packing, length and equality are delegated to
 * that base. Each TrySend overload passes the request, together with a fresh, empty response for
 * the connection to fill, and wraps the outcome in SendResult. On success, SendResult checks that
 * the reply names the same ONU. The Send forms then raise any recorded errors, while the TrySend
 * forms leave that to the caller.
 */
using System;

using Ixnedex.Host.MessageFramework;
using Utilities;

using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Version1 {

    public class GetOnuDownstreamBroadcastQueueRequest : 
            GetOnuDownstreamBroadcastQueueRequestBase, IMessageRequest, IMessagePart, 
            IBytePackable, IPackable, IHasByteLength, ICloneable, 
            IEquatable<GetOnuDownstreamBroadcastQueueRequest> {

        public GetOnuDownstreamBroadcastQueueRequest () {
            //empty
        }

        /// <summary>
        /// Sets only the MAC, which is the whole content of this request.
        /// </summary>
        public GetOnuDownstreamBroadcastQueueRequest	(MacAddress	onuMac	) : this	() {
            OnuMac = onuMac;
        }

        #region IMessagePart

		ushort IMessagePart.MessageID {
            get {
                return 151;
            }
        }
		#endregion


        #region Communications
        /// <summary>
        /// The new response object is the target that the connection fills with the reply.
        /// </summary>
        public SendResult TrySend (OltCommunicationLib.OltCommunication olt) {
            return new SendResult (
			        olt.Send (
					        this,
					        new GetOnuDownstreamBroadcastQueueResponse ()));
        }

        /// <summary>
        /// Same as TrySend, but any error the result holds is thrown instead of returned.
        /// </summary>
        public SendResult Send (OltCommunicationLib.OltCommunication olt) {
            SendResult sendResult = TrySend (olt);
            sendResult.ThrowErrorExceptions ();
            return sendResult;
        }

        public SendResult TrySend (
                OltCommunicationLib.OltCommunication olt,
                TimeSpan timeout) {
            return new SendResult (
			        olt.Send (
					        this,
					        new GetOnuDownstreamBroadcastQueueResponse (),
							timeout));
        }

        public SendResult Send (
                OltCommunicationLib.OltCommunication olt,
                TimeSpan timeout) {
            SendResult sendResult = TrySend (olt, timeout);
            sendResult.ThrowErrorExceptions ();
            return sendResult;
        }

        /// <summary>
        /// The timeout is given in milliseconds here, unlike the TimeSpan overload above.
        /// </summary>
        public SendResult TrySend (
                OltCommunicationLib.OltCommunication olt,
                int timeoutMs) {
            return new SendResult (
			        olt.Send (
					        this,
					        new GetOnuDownstreamBroadcastQueueResponse (),
							timeoutMs));
        }

        public SendResult Send (
                OltCommunicationLib.OltCommunication olt,
                int timeoutMs) {
            SendResult sendResult = TrySend (olt, timeoutMs);
            sendResult.ThrowErrorExceptions ();
            return sendResult;
        }
        #endregion

		/// <summary>
		/// Typed view of the send outcome. Its constructor requires that a successful reply answers
		/// the ONU that was asked.
		/// </summary>
		public class SendResult : OltCommunicationLib.SendMessageResponse {

				internal SendResult (OltCommunicationLib.SendMessageResponse result) : base (result) {
						// The check runs only when IsSuccess is true. A mismatch throws here, so
						// neither TrySend nor Send returns a result whose reply names a different
						// ONU.
						if (IsSuccess && !Request.OnuMac.Equals (Response.OnuMac)) {
								throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException (
										String.Format (
												"ID field mismatch! OnuMac value was {0}, is now {1}",
												Request.OnuMac,
												Response.OnuMac));
						}
				}


				/// <summary>
				/// The casts hold because each TrySend here pairs this request with a
				/// GetOnuDownstreamBroadcastQueueResponse.
				/// </summary>
				public new GetOnuDownstreamBroadcastQueueRequest Request {
						get {
								return (GetOnuDownstreamBroadcastQueueRequest) base.Request;
						}
				}

                public new GetOnuDownstreamBroadcastQueueResponse Response {
						get {
								return (GetOnuDownstreamBroadcastQueueResponse) base.Response;
						}
				}
		}

        /// <summary>
        /// Equality rests on the base class's comparison alone; no fields are added here.
        /// </summary>
        public bool Equals (GetOnuDownstreamBroadcastQueueRequest other) {
            if (other == null) {
                return false;
            }

            return 
			        base.Equals (other) &&
					true;
        }

        public override void Pack (System.IO.BinaryWriter writer) {
			base.Pack (writer);
        }

        public override void Unpack (System.IO.BinaryReader reader) {
			base.Unpack (reader);
        }

        public override int GetByteLength() {
            int byteLength = base.GetByteLength ();
			return byteLength;
        }

        #region ICloneable
        public GetOnuDownstreamBroadcastQueueRequest Clone () {
            GetOnuDownstreamBroadcastQueueRequest messageClone = new GetOnuDownstreamBroadcastQueueRequest ();
			
            // The MAC is cloned so that the copy and the original do not hold the same MacAddress
            // object.
            messageClone.OnuMac = OnuMac.Clone ();
			return messageClone;
        }

        object ICloneable.Clone () {
            return Clone ();
        }

        #endregion


        #region To Related Message

        /// <summary>
        /// Builds the write-side reply for the same ONU and is used by the descriptor's request
        /// converter. Only the MAC is carried over.
        /// </summary>
        public SetOnuDownstreamBroadcastQueueResponse ToSetResponse () {
			SetOnuDownstreamBroadcastQueueResponse message = new SetOnuDownstreamBroadcastQueueResponse ();

			message.OnuMac = OnuMac.Clone ();
			return message;
		}
		#endregion
    }
}
