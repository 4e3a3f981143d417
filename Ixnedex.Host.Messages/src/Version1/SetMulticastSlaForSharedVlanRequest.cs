/*
 * Builds the Set message that writes a multicast SLA for one target, and sends it over an OLT
 * connection with an empty response object for the reply. The values live in
 * SetMulticastSlaForSharedVlanRequestBase; this class adds the message ID, the send overloads,
 * copying and conversion to a Get response. Each Send overload calls the TrySend with the same
 * timeout argument and then raises any error in the result, while the TrySend overloads return the
 * result. The nested SendResult gives typed access to the request and reply and checks that the
 * reply echoes the request's Target.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Version1.Persistent;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class SetMulticastSlaForSharedVlanRequest :
        SetMulticastSlaForSharedVlanRequestBase,
        IMessageRequest,
        IEquatable<SetMulticastSlaForSharedVlanRequest>
    {
        #region Constructors
        public SetMulticastSlaForSharedVlanRequest()
        {
        }

        /// <summary>
        /// Sets every request value from its parameter through the inherited properties; the
        /// parameter order matches the descriptor's field list.
        /// </summary>
        public SetMulticastSlaForSharedVlanRequest(
            /// <summary>Logical link to manage</summary>
            OltQueueLabel				target,
            /// <summary>Minimum guaranteed bandwidth (Kbps)</summary>
            uint				minBw,
            /// <summary>Maximum allowed bandwidth (Kbps)</summary>
            uint				maxBw,
            /// <summary>Delay sensitivity</summary>
            DelayMode				delay,
            /// <summary>Maximum burst size (KBytes)</summary>
            ushort				maxBurst,
            /// <summary>TDM rate (x 250 us)</summary>
            uint				tdmRate,
            /// <summary>TDM grant length (bytes)</summary>
            uint				tdmGrantLen,
            /// <summary>Reserved -- do not use</summary>
            ushort				reserved
        )
            : this()
        {
            Target = target;
            MinBw = minBw;
            MaxBw = maxBw;
            Delay = delay;
            MaxBurst = maxBurst;
            TdmRate = tdmRate;
            TdmGrantLen = tdmGrantLen;
            Reserved = reserved;
        }
        #endregion

        #region IMessageRequest Members

        /// <summary>
        /// Matches the ID 121 registered in the descriptor and returned by the response.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 121; }
        }

        public SetMulticastSlaForSharedVlanRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A fresh SetMulticastSlaForSharedVlanResponse is passed for the reply to be read
            // into. Wrapping the result in SendResult runs the Target check, which throws on
            // mismatch even from this Try method.
            return new SetMulticastSlaForSharedVlanRequest.SendResult(olt.Send(this, new SetMulticastSlaForSharedVlanResponse()));
        }
        /// <summary>
        /// Same as TrySend, but throws through ThrowErrorExceptions when the result reports an
        /// error, and returns the result otherwise.
        /// </summary>
        public SetMulticastSlaForSharedVlanRequest.SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            var response = TrySend(olt);
            response.ThrowErrorExceptions();
            return response;
        }

        /// <summary>
        /// Overload with a TimeSpan limit that is passed through to the connection's Send.
        /// </summary>
        public SetMulticastSlaForSharedVlanRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SetMulticastSlaForSharedVlanRequest.SendResult(olt.Send(this, new SetMulticastSlaForSharedVlanResponse(), timeout));
        }
        public SetMulticastSlaForSharedVlanRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var response = TrySend(olt, timeout);
            response.ThrowErrorExceptions();
            return response;
        }

        /// <summary>
        /// Overload taking the limit in milliseconds, for example 2000 for two seconds.
        /// </summary>
        public SetMulticastSlaForSharedVlanRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SetMulticastSlaForSharedVlanRequest.SendResult(olt.Send(this, new SetMulticastSlaForSharedVlanResponse(), timeoutMs));
        }
        public SetMulticastSlaForSharedVlanRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            var response = TrySend(olt, timeoutMs);
            response.ThrowErrorExceptions();
            return response;
        }
        #endregion

        #region IEquatable<SetMulticastSlaForSharedVlanRequest> Members

        /// <summary>
        /// Adds only the null test; the base class does the value comparison.
        /// </summary>
        public bool Equals(SetMulticastSlaForSharedVlanRequest other)
        {
            if ((object)other == null)
            {
                return false;
            }

            return base.Equals(other);
        }

        #endregion
        #region IBytePackable Members

        /// <summary>
        /// Pack, Unpack and GetByteLength add nothing to the base, so the wire format and length
        /// are those of the base class.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion
        #region IHasByteLength Members

        public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            return byteLength;
        }
        #endregion
        #region ICloneable Members
        /// <summary>
        /// Copies every value, with Target copied through its own Clone, so the copy shares no
        /// label with this request.
        /// </summary>
        public SetMulticastSlaForSharedVlanRequest Clone()
        {
            var clone = new SetMulticastSlaForSharedVlanRequest();
            clone.Target = Target.Clone();
            clone.MinBw = MinBw;
            clone.MaxBw = MaxBw;
            clone.Delay = Delay;
            clone.MaxBurst = MaxBurst;
            clone.TdmRate = TdmRate;
            clone.TdmGrantLen = TdmGrantLen;
            clone.Reserved = Reserved;
            return clone;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
        #region IMessageConvertable Members
        /// <summary>
        /// Carries the same eight values into a Get response, with its own copy of Target; the
        /// descriptor's request converter uses this.
        /// </summary>
        public GetMulticastSlaForSharedVlanResponse ToGetResponse()
        {
            var result = new GetMulticastSlaForSharedVlanResponse();
            result.Target = Target.Clone();
            result.MinBw = MinBw;
            result.MaxBw = MaxBw;
            result.Delay = Delay;
            result.MaxBurst = MaxBurst;
            result.TdmRate = TdmRate;
            result.TdmGrantLen = TdmGrantLen;
            result.Reserved = Reserved;
            return result;
        }
        #endregion
        /// <summary>
        /// Hides the base Request and Response with typed versions, which cast the stored objects
        /// to this message's types.
        /// </summary>
        public new class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // Runs only on success. If the reply's Target differs from the request's, the
                // constructor throws IDFieldMismatchException with both values in the message, so
                // no result is returned.
                if (IsSuccess && !Request.Target.Equals(Response.Target))
                {
                    throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                }
            }

            public new SetMulticastSlaForSharedVlanRequest Request
            {
                get { return (SetMulticastSlaForSharedVlanRequest)base.Request; }
            }

            public new SetMulticastSlaForSharedVlanResponse Response
            {
                get { return (SetMulticastSlaForSharedVlanResponse)base.Response; }
            }
        }
    }
}
