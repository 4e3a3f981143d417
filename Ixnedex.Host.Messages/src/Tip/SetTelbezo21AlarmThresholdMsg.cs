/*
 * Defines the request/response pair for setting an alarm threshold on an ONU port, built on the
 * get message's base classes. The request takes GetTelbezo21AlarmThresholdResponseBase, whose
 * TargetPort, ID, Threshold and ClearingThreshold it copies. The response takes
 * GetTelbezo21AlarmThresholdRequestBase, of which only TargetPort and ID are copied. Sending
 * passes a new empty response to OltCommunication.Send and wraps the outcome in SendResult, which
 * checks that the echoed TargetPort and ID match. ToGetResponse and ToGetRequest copy each side
 * onto the matching get message.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Pack, Unpack and GetByteLength below only call the base class, so this request has the same
    /// wire layout as the get response it derives from.
    /// </summary>
    public class SetTelbezo21AlarmThresholdRequest : GetTelbezo21AlarmThresholdResponseBase, IMessageRequest, IEquatable<SetTelbezo21AlarmThresholdRequest>
    {
        #region Constructors

        public SetTelbezo21AlarmThresholdRequest()
        { }

        /// <summary>
        /// Chains to the parameterless constructor, then sets all four fields through the inherited
        /// property setters.
        /// </summary>
        public SetTelbezo21AlarmThresholdRequest(TelbezoOnuPortLabelBase targetPort, TelbezoOnuAlarmID iD, uint threshold, uint clearingThreshold)
            : this()
        {
            TargetPort = targetPort;
            ID = iD;
            Threshold = threshold;
            ClearingThreshold = clearingThreshold;
        }

        #endregion

        #region Properties

        /// <summary>
        /// This is an explicit interface member, so it is reached only through IMessagePart. It
        /// must equal the response's 0x24f for the pair to match.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x24f; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// If the addresses or ID differ, the SendResult constructor throws even from this Try
        /// method. Other errors stay in the returned result.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetTelbezo21AlarmThresholdResponse()));
        }

        /// <summary>
        /// Runs TrySend, throws for an error result through ThrowErrorExceptions, and otherwise
        /// returns the result.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult sendResult = TrySend(olt);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetTelbezo21AlarmThresholdResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult sendResult = TrySend(olt, timeout);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }

        /// <summary>
        /// Works like the TimeSpan overload, with the timeout given in milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetTelbezo21AlarmThresholdResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult sendResult = TrySend(olt, timeoutMs);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }

        public bool Equals(SetTelbezo21AlarmThresholdRequest other)
        {
            if (other == null) return false;

            // After the null check, equality is left to the base class's Equals over the inherited
            // fields.
            return base.Equals(other);
        }
        #region IBytePackable methods

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }
        #endregion

        #region ICloneable methods
        public SetTelbezo21AlarmThresholdRequest Clone()
        {
            SetTelbezo21AlarmThresholdRequest clone = new SetTelbezo21AlarmThresholdRequest();
            
            // TargetPort is cloned and cast back to TelbezoOnuPortLabelBase, so the copy does not
            // share that object. The other three fields are assigned directly.
            clone.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            clone.ID = ID;
            clone.Threshold = Threshold;
            clone.ClearingThreshold = ClearingThreshold;
            
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Copies all four fields onto a new get response, with its own TargetPort clone, so later
        /// changes to this request do not reach it.
        /// </summary>
        public GetTelbezo21AlarmThresholdResponse ToGetResponse()
        {
            GetTelbezo21AlarmThresholdResponse response = new GetTelbezo21AlarmThresholdResponse();
                response.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
                response.ID = ID;
                response.Threshold = Threshold;
                response.ClearingThreshold = ClearingThreshold;
                return response;
        }
        #endregion

        #region Classes

        #region SendResult

        /// <summary>
        /// Typed view of the send outcome that also checks the response against the request.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if (IsSuccess)
                {
                    // On success, the response must echo the request's TargetPort and ID. A
                    // mismatch throws IDFieldMismatchException from the constructor rather than
                    // being stored in the result.
                    if (!Request.TargetPort.Equals(Response.TargetPort))
                        throw new IDFieldMismatchException(
                            string.Format("ID field mismatch! TargetPort value was {0}, is now {1}",
                                          Request.TargetPort, Response.TargetPort));
                    if (!Request.ID.Equals(Response.ID))
                        throw new IDFieldMismatchException(
                            string.Format("ID field mismatch! ID value was {0}, is now {1}",
                                          Request.ID, Response.ID));
                }
            }

            public new SetTelbezo21AlarmThresholdRequest Request
            {
                // The cast relies on base.Request being the SetTelbezo21AlarmThresholdRequest that
                // TrySend passed to Send.
                get { return (SetTelbezo21AlarmThresholdRequest)base.Request; }
            }

            public new SetTelbezo21AlarmThresholdResponse Response
            {
                get { return (SetTelbezo21AlarmThresholdResponse)base.Response; }
            }
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Fields and layout come from GetTelbezo21AlarmThresholdRequestBase. Clone and ToGetRequest
    /// copy only TargetPort and ID.
    /// </summary>
    public class SetTelbezo21AlarmThresholdResponse : GetTelbezo21AlarmThresholdRequestBase, IMessageResponse,
        IEquatable<SetTelbezo21AlarmThresholdResponse>
    {
        #region Constructors

        public SetTelbezo21AlarmThresholdResponse()
        { }

        #endregion

        #region Properties

        /// <summary>
        /// Must stay equal to the request's MessageID.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x24f; }
        }

        #endregion

        #region Methods

        public bool Equals(SetTelbezo21AlarmThresholdResponse other)
        {
            if (other == null) return false;

            return base.Equals(other);
        }

        #region IBytePackable methods

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }
        #endregion

        #region ICloneable methods
        public SetTelbezo21AlarmThresholdResponse Clone()
        {
            SetTelbezo21AlarmThresholdResponse clone = new SetTelbezo21AlarmThresholdResponse();
            
            // Only TargetPort and ID are copied; TargetPort is cloned so the copy owns its own
            // object.
            clone.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            clone.ID = ID;
            
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Maps this response onto a get request with a cloned TargetPort and the same ID.
        /// </summary>
        public GetTelbezo21AlarmThresholdRequest ToGetRequest()
        {
            GetTelbezo21AlarmThresholdRequest request = new GetTelbezo21AlarmThresholdRequest();
                request.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
                request.ID = ID;
                return request;
        }
        #endregion
    }
}
