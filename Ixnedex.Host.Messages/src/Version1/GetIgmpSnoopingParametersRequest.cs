/*
 * Builds the request for message 137, which asks an OLT for the IGMP snooping parameters of one
 * ONU, and sends it. Each send pairs this request with a new, empty
 * GetIgmpSnoopingParametersResponse for the connection to fill, then wraps the outcome in a
 * SendResult. The TrySend overloads return that result as it is. The Send overloads call TrySend
 * and then ThrowErrorExceptions. On a successful exchange, SendResult also checks that the ONU
 * echoed in the response is the one that was asked for. Serialization, equality and byte length
 * all defer to the base class.
 */
using System;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetIgmpSnoopingParametersRequest
      : GetIgmpSnoopingParametersRequestBase,
        IMessageRequest,
        ICloneable,
        IEquatable<GetIgmpSnoopingParametersRequest>
    {
        /// <summary>
        /// The ID 137 is the same value the response reports. It is implemented explicitly, so it
        /// can only be read through IMessagePart.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return (ushort)137;
            }
        }

        /// <summary>
        /// A new response object is created for every call, so a SendResult never shares its
        /// response with an earlier send. This overload uses the Send call that takes no timeout.
        /// </summary>
        public GetIgmpSnoopingParametersRequest.SendResult TrySend(
          OltCommunication olt)
        {
            return new GetIgmpSnoopingParametersRequest.SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new GetIgmpSnoopingParametersResponse()));
        }

        /// <summary>
        /// ThrowErrorExceptions runs only after TrySend has returned. An Onu mismatch is thrown
        /// earlier, from the SendResult constructor, so TrySend can raise that exception too.
        /// </summary>
        public GetIgmpSnoopingParametersRequest.SendResult Send(
          OltCommunication olt)
        {
            GetIgmpSnoopingParametersRequest.SendResult sendResult = this.TrySend(olt);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }

        /// <summary>
        /// This overload matches the first TrySend but passes the TimeSpan timeout on to the
        /// connection.
        /// </summary>
        public GetIgmpSnoopingParametersRequest.SendResult TrySend(
          OltCommunication olt,
          TimeSpan timeout)
        {
            return new GetIgmpSnoopingParametersRequest.SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new GetIgmpSnoopingParametersResponse(), timeout));
        }

        public GetIgmpSnoopingParametersRequest.SendResult Send(
          OltCommunication olt,
          TimeSpan timeout)
        {
            GetIgmpSnoopingParametersRequest.SendResult sendResult = this.TrySend(olt, timeout);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }

        /// <summary>
        /// The timeout is given in milliseconds as an int and passed unchanged to olt.Send.
        /// </summary>
        public GetIgmpSnoopingParametersRequest.SendResult TrySend(
          OltCommunication olt,
          int timeoutMs)
        {
            return new GetIgmpSnoopingParametersRequest.SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new GetIgmpSnoopingParametersResponse(), timeoutMs));
        }

        public GetIgmpSnoopingParametersRequest.SendResult Send(
          OltCommunication olt,
          int timeoutMs)
        {
            GetIgmpSnoopingParametersRequest.SendResult sendResult = this.TrySend(olt, timeoutMs);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }

        /// <summary>
        /// A null argument gives false. Otherwise the result is whatever the base comparison of the
        /// inherited fields returns.
        /// </summary>
        public bool Equals(GetIgmpSnoopingParametersRequest other)
        {
            if ((object)other == null)
                return false;
            return base.Equals(other);
        }

        /// <summary>
        /// The request adds no fields of its own, so its wire form is exactly the base layout.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int num = base.GetByteLength();
            return num;
        }

        /// <summary>
        /// The copy gets Onu.Clone() rather than the same Onu reference. Changing one request's ONU
        /// therefore leaves the other unchanged.
        /// </summary>
        public GetIgmpSnoopingParametersRequest Clone()
        {
            return new GetIgmpSnoopingParametersRequest()
            {
                Onu = this.Onu.Clone()
            };
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Only the ONU identifier carries over to the Set response. It is cloned, so the two
        /// messages do not share it.
        /// </summary>
        public SetIgmpSnoopingParametersResponse ToSetResponse()
        {
            return new SetIgmpSnoopingParametersResponse()
            {
                Onu = this.Onu.Clone()
            };
        }

        public GetIgmpSnoopingParametersRequest()
        {
        }

        /// <summary>
        /// The given MacAddress is stored as it is, not cloned. Later changes by the caller show up
        /// in this request.
        /// </summary>
        public GetIgmpSnoopingParametersRequest(MacAddress onu)
          : this()
        {
            this.Onu = onu;
        }

        /// <summary>
        /// Adds an ID check to the base send result and gives typed access to the request and the
        /// response.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
              : base(result)
            {
                // The check is skipped when the send failed, because the response may not be
                // filled. For example, if the request asked for ONU A and the response names ONU
                // B, the constructor throws with both values in the message.
                if (!IsSuccess || Request.Onu.Equals(Response.Onu))
                    return;
                throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
            }

            /// <summary>
            /// The cast always succeeds for results built by TrySend, because TrySend always passes
            /// this request.
            /// </summary>
            public new GetIgmpSnoopingParametersRequest Request
            {
                get
                {
                    return (GetIgmpSnoopingParametersRequest)base.Request;
                }
            }

            /// <summary>
            /// The cast matches the response type that TrySend creates.
            /// </summary>
            public new GetIgmpSnoopingParametersResponse Response
            {
                get
                {
                    return (GetIgmpSnoopingParametersResponse)base.Response;
                }
            }
        }
    }
}
