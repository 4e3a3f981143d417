using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request half of message pair 138. Its fields and wire layout come from the Get response
    /// base.
    /// </summary>
    public class SetOnuIgmpSnoopingParametersRequest : GetOnuIgmpSnoopingParametersResponseBase, IMessageRequest, IEquatable<SetOnuIgmpSnoopingParametersRequest>
    {
        public SetOnuIgmpSnoopingParametersRequest()
            : base()
        {}

        /// <summary>
        /// This constructor sets FwdMode and SnoopMode but not HasFwdMode or HasSnoopMode; those
        /// flags stay at whatever the base sets them to. A null portCfg fails in AddRange.
        /// </summary>
        public SetOnuIgmpSnoopingParametersRequest(MacAddress onu, byte robustnessCount, byte lastMemberQueryCount, IEnumerable<OnuIgmpSnoopingPortCfg> portCfg, OnuIgmpFwdWays fwdMode, OnuIgmpSnoopingOpt snoopMode)
            : this()
        {
            Onu = onu;
            RobustnessCount = robustnessCount;
            LastMemberQueryCount = lastMemberQueryCount;
            this.PortCfg.AddRange(portCfg);
            FwdMode = fwdMode;
            SnoopMode = snoopMode;
        }

        /// <summary>
        /// Must match the response's ID for the same message pair.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 138; }
        }

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Onu is the only ID field, so it is the only value checked, and only on a
                // successful result.
                if (IsSuccess)
                {
                    // A differing Onu means the reply is for another unit; this throws even from
                    // TrySend.
                    if (!this.Request.Onu.Equals(this.Response.Onu))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
                    }
                }
            }

            /// <summary>
            /// The original request that was sent
            /// </summary>
            public SetOnuIgmpSnoopingParametersRequest Request { get { return (SetOnuIgmpSnoopingParametersRequest)base.Request; } }
            /// <summary>
            /// The response that was returned, if applicable.
            /// </summary>
            public SetOnuIgmpSnoopingParametersResponse Response { get { return (SetOnuIgmpSnoopingParametersResponse)base.Response; } }
        }

        /// <summary>
        /// Sends this request over the specified communication interface to the OLT.
        /// This function blocks until the response is received.  Timeouts and
        /// communication errors are indicted by inspecting the return value.
        /// </summary>
        /// <param name="olt">The communications interface to use when sending
        /// this message</param>
        /// <returns>An SendResult object indicating the success or failure of the
        /// message transaction.  If successful, the object will include the
        /// corresponding response messages.  If unsucessful, the object will
        /// indicate the reason for failure.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // Each send builds its own response instance for the transport to fill.
            SetOnuIgmpSnoopingParametersResponse response = new SetOnuIgmpSnoopingParametersResponse();
            SendMessageResponse result = olt.Send(this, response);

            return new SendResult(result);
        }

        /// <summary>
        /// Sends this request over the specified communication interface to the OLT.
        /// This function blocks until the response is received.  Timeouts and
        /// communication errors are indicted by raising an exception.
        /// </summary>
        /// <param name="olt">The communications interface to use when sending
        /// this message</param>
        /// <returns>An SendResult object indicating the success or failure of the
        /// message transaction.  If successful, the object will include the
        /// corresponding response messages.  If an error occurred, an exception will
        /// be raised.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Send differs from TrySend only in turning a failed result into an exception.
            SendResult result = TrySend(olt);

            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Sends this request over the specified communication interface to the OLT.
        /// This function blocks until the response is received or the timeout is exceeded.
        /// Timeouts and communication errors are indicted by inspecting the return value.
        /// </summary>
        /// <param name="olt">The communications interface to use when sending
        /// this message</param>
        /// <param name="timeout">The length of time to wait before considering the
        /// message transaction to have timed out.</param>
        /// <returns>An SendResult object indicating the success or failure of the
        /// message transaction. If unsuccessful, the object will
        /// indicate the reason for failure.  If the timeout interval elapses before
        /// a response is recieved, the </returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            SetOnuIgmpSnoopingParametersResponse response = new SetOnuIgmpSnoopingParametersResponse();
            SendMessageResponse result = olt.Send(this, response, timeout);

            return new SendResult(result);
        }

        /// <summary>
        /// Sends this request over the specified communication interface to the OLT.
        /// This function blocks until the response is received.  
        /// Timeouts and communication errors are indicted by raising an exception.
        /// </summary>
        /// <param name="olt">The communications interface to use when sending
        /// this message</param>
        /// <param name="timeout">The length of time to wait before considering the
        /// message transaction to have timed out.</param>
        /// <returns>An SendResult object indicating the success or failure of the
        /// message transaction. If an error occurred, an exception will
        /// be raised.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);

            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Sends this request over the specified communication interface to the OLT.
        /// This function blocks until the response is received or the timeout is exceeded.
        /// Timeouts and communication errors are indicted by inspecting the return value.
        /// </summary>
        /// <param name="olt">The communications interface to use when sending
        /// this message</param>
        /// <param name="timeoutMs">The length of time to wait before considering the
        /// message transaction to have timed out.</param>
        /// <returns>An SendResult object indicating the success or failure of the
        /// message transaction. If unsuccessful, the object will
        /// indicate the reason for failure.  If the timeout interval elapses before
        /// a response is recieved, the </returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            SetOnuIgmpSnoopingParametersResponse response = new SetOnuIgmpSnoopingParametersResponse();
            SendMessageResponse result = olt.Send(this, response, timeoutMs);

            return new SendResult(result);
        }

        /// <summary>
        /// Sends this request over the specified communication interface to the OLT.
        /// This function blocks until the response is received or the timeout is exceeded.
        /// Timeouts and communication errors are indicted by raising an exception.
        /// </summary>
        /// <param name="olt">The communications interface to use when sending
        /// this message</param>
        /// <param name="timeoutMs">The length of time to wait before considering the
        /// message transaction to have timed out.</param>
        /// <returns>An SendResult object indicating the success or failure of the
        /// message transaction. If an error occurred, an exception will
        /// be raised.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);

            result.ThrowErrorExceptions();

            return result;
        }

        public bool Equals(SetOnuIgmpSnoopingParametersRequest other)
        {
            if (object.ReferenceEquals(other, null))
                return false;

            return base.Equals(other);
        }

        /// <summary>
        /// Wire layout is entirely inherited; Pack, Unpack and GetByteLength must stay in step.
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
            int byteLength =
                base.GetByteLength();
            return byteLength;
        }

        /// <summary>
        /// Clone copies the HasFwdMode and HasSnoopMode flags along with the values, so the clone
        /// keeps the same present or absent state for both fields. A null Onu or PortCfg throws
        /// here.
        /// </summary>
        public SetOnuIgmpSnoopingParametersRequest Clone()
        {
            SetOnuIgmpSnoopingParametersRequest result =
                new SetOnuIgmpSnoopingParametersRequest();
            result.Onu = this.Onu.Clone();
            result.RobustnessCount = this.RobustnessCount;
            result.LastMemberQueryCount = this.LastMemberQueryCount;
            result.PortCfg = this.PortCfg.Clone();
            result.FwdMode = this.FwdMode;
            result.HasFwdMode = this.HasFwdMode;
            result.SnoopMode = this.SnoopMode;
            result.HasSnoopMode = this.HasSnoopMode;

            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Like Clone, this copies FwdMode and SnoopMode together with their Has flags, so the
        /// response keeps the same present or absent state for both fields.
        /// </summary>
        public GetOnuIgmpSnoopingParametersResponse ToGetResponse()
        {
            GetOnuIgmpSnoopingParametersResponse res =
                new GetOnuIgmpSnoopingParametersResponse();
            res.Onu = this.Onu.Clone();
            res.RobustnessCount = this.RobustnessCount;
            res.LastMemberQueryCount = this.LastMemberQueryCount;
            res.PortCfg = this.PortCfg.Clone();
            res.FwdMode = this.FwdMode;
            res.HasFwdMode = this.HasFwdMode;
            res.SnoopMode = this.SnoopMode;
            res.HasSnoopMode = this.HasSnoopMode;

            return res;
        }

    }
}
