/*
 * Request half of the multicast-mode get message (ID 0x140), addressed by a TargetOnu MAC address
 * held in the base class. Each TrySend overload sends itself with a fresh response object through
 * OltCommunication and wraps the outcome in a SendResult, which rejects a successful reply naming
 * a different ONU. The Send overloads add ThrowErrorExceptions, so errors become exceptions
 * instead of staying in the result. Serialisation and equality come from the base class; Clone and
 * ToSetResponse each make their own copy of the MAC address.
 */
using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetTelbezoMulticastModeRequest : GetTelbezoMulticastModeRequestBase, IMessageRequest, IEquatable<GetTelbezoMulticastModeRequest>
    {
        public GetTelbezoMulticastModeRequest() : base() { }

        /// <summary>
        /// Runs the default constructor first, which creates an empty MacAddress, then replaces it;
        /// the setter throws on null.
        /// </summary>
        public GetTelbezoMulticastModeRequest(MacAddress targetOnu)
            : this()
        {
            TargetOnu = targetOnu;
        }

        #region IMessagePart Members

        /// <summary>
        /// The response type reports the same ID.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 0x140; }
        }
        #endregion


        /// <summary>
        /// Typed send result that validates the echoed ONU address.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only successful replies are compared; for example a request for one ONU answered
                // with another's address throws IDFieldMismatchException, even through TrySend.
                if (IsSuccess && !Request.TargetOnu.Equals(Response.TargetOnu))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", Request.TargetOnu, Response.TargetOnu));
                }
            }

            /// <summary>
            /// Typed cast over the base property; only this class creates these results.
            /// </summary>
            public new GetTelbezoMulticastModeRequest Request
            {
                get { return (GetTelbezoMulticastModeRequest)base.Request; }
            }

            public new GetTelbezoMulticastModeResponse Response
            {                
                get { return (GetTelbezoMulticastModeResponse)base.Response; }
            }        }

        public SendResult TrySend(OltCommunication olt)
        {
            // The fresh response object receives the reply, so no two sends share one.
            return new SendResult(olt.Send(this, new GetTelbezoMulticastModeResponse()));
        }

        /// <summary>
        /// TrySend plus throwing any error recorded in the result.
        /// </summary>
        public GetTelbezoMulticastModeRequest.SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Passes a TimeSpan timeout through to Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTelbezoMulticastModeResponse(), timeout));
        }

        public GetTelbezoMulticastModeRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Millisecond timeout variant.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTelbezoMulticastModeResponse(), timeoutMs));
        }

        public GetTelbezoMulticastModeRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Null is unequal; otherwise only the base class comparison of TargetOnu decides.
        /// </summary>
        public bool Equals(GetTelbezoMulticastModeRequest other)
        {
            if (other == null)

                return false;

            return base.Equals(other);
        }

        /// <summary>
        /// No own fields, so the 6-byte layout of the base class is the whole message.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Stays in step with Pack because both defer to the base class.
        /// </summary>
        public override Int32 GetByteLength()
        {
            Int32 byteLength = base.GetByteLength();

            return byteLength;
        }

        public GetTelbezoMulticastModeRequest Clone()
        {
            var pkt = new GetTelbezoMulticastModeRequest();

            // The MAC address is cloned, so changing the copy's address leaves this request
            // untouched.
            pkt.TargetOnu = (MacAddress)TargetOnu.Clone();

            return pkt;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// The set response for the converter carries only the ONU address; a get request has no
        /// mode to copy.
        /// </summary>
        public SetTelbezoMulticastModeResponse ToSetResponse()
        {
            var pkt = new SetTelbezoMulticastModeResponse();

            pkt.TargetOnu = (MacAddress)TargetOnu.Clone();

            return pkt;
        }
    }
}
