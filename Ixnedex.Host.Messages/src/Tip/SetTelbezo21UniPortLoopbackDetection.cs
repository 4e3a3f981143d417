/*
 * Defines the request and response pair for message 599, which sets the UNI port loopback
 * detection mode of one TargetPort. The request is built on the get-response base, so it carries
 * the TargetPort plus the Value to write. The response is built on the get-request base and
 * carries only the TargetPort sent back by the device. TrySend pairs the request with a new
 * response object, sends both through OltCommunication and wraps the outcome in SendResult, which
 * rejects a successful reply for a different port. Send does the same and then throws any errors
 * the result records.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Fields, their serialization and equality come from the get-response base; this class adds
    /// the message ID, the send overloads, cloning and conversion to the get response.
    /// </summary>
    public class SetTelbezo21UniPortLoopbackDetectionRequest : GetTelbezo21UniPortLoopbackDetectionResponseBase, IMessageRequest, IEquatable<SetTelbezo21UniPortLoopbackDetectionRequest>
    {
        /// <summary>
        /// Constructs a new SetTelbezo21UniPortLoopbackDetectionRequest instance
        /// </summary>
        public SetTelbezo21UniPortLoopbackDetectionRequest(): base()
        {}

        /// <summary>
        /// TargetPort picks the port and is later compared with the reply's TargetPort; Value is
        /// the mode to write.
        /// </summary>
        public SetTelbezo21UniPortLoopbackDetectionRequest(TelbezoOnuPortLabelBase targetPort, Telbezo21UniPortLoopbackDetectionMode value): this()
        {
            TargetPort = targetPort;
            Value = value;
        }

        /// <summary>
        /// Explicit interface implementation, so the ID is reachable only through IMessagePart; the
        /// response class below reports the same 599.
        /// </summary>
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
        {
            get
            {
                return 599;
            }
        }

        /// <summary>
        /// Does not call ThrowErrorExceptions, so error statuses stay in the result for the caller
        /// to inspect; a successful reply for the wrong port still throws from the SendResult
        /// constructor.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetTelbezo21UniPortLoopbackDetectionResponse()) );
        }

        /// <summary>
        /// Same send as TrySend, but errors recorded in the result are thrown before it is
        /// returned.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// The TimeSpan is passed unchanged to OltCommunication.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetTelbezo21UniPortLoopbackDetectionResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Same as the TimeSpan overload, with the timeout given in milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetTelbezo21UniPortLoopbackDetectionResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Represents the result of a SetTelbezo21UniPortLoopbackDetection command
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Runs after the base has taken over the send outcome. If port A was sent and a
            /// successful reply names port B, IDFieldMismatchException is thrown and no result is
            /// returned; when IsSuccess is false the ports are not compared.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Additional Checks
                if (IsSuccess && (!Request.TargetPort.Equals(Response.TargetPort)))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
                }
            }

            public new SetTelbezo21UniPortLoopbackDetectionRequest Request
            {
                get
                {
                    // The casts rely on TrySend always pairing this request with a
                    // SetTelbezo21UniPortLoopbackDetectionResponse.
                    return (SetTelbezo21UniPortLoopbackDetectionRequest)base.Request;
                }
            }

            public new SetTelbezo21UniPortLoopbackDetectionResponse Response
            {
                get
                {
                    return (SetTelbezo21UniPortLoopbackDetectionResponse)base.Response;
                }
            }
        }

        /// <summary>
        /// A null argument gives false; otherwise equality is whatever the base defines over
        /// TargetPort and Value.
        /// </summary>
        public bool Equals(SetTelbezo21UniPortLoopbackDetectionRequest other)
        {
            if (other == null) { return false; }
            return base.Equals(other);
        }

        /// <summary>
        /// Adds no bytes of its own, so the layout matches the get-response base; GetByteLength
        /// below follows the same rule and must change with it.
        /// </summary>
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
            int byteLength = base.GetByteLength();
            return byteLength;
        }

        /// <summary>
        /// TargetPort is copied through its own Clone so the copy can be edited without touching
        /// this request; Value is assigned directly.
        /// </summary>
        public SetTelbezo21UniPortLoopbackDetectionRequest Clone()
        {
            var result = new SetTelbezo21UniPortLoopbackDetectionRequest();
            result.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            result.Value = Value;
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Produces get-response data with a cloned TargetPort and the same Value, so a set request
        /// can be handled as a get response.
        /// </summary>
        public GetTelbezo21UniPortLoopbackDetectionResponse ToGetResponse()
        {
            var result = new GetTelbezo21UniPortLoopbackDetectionResponse();
            result.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            result.Value = Value;
            return result;
        }

    }

    /// <summary>
    /// Holds only the TargetPort, which the SendResult constructor compares with the request's
    /// TargetPort.
    /// </summary>
    public class SetTelbezo21UniPortLoopbackDetectionResponse : GetTelbezo21UniPortLoopbackDetectionRequestBase, IMessageResponse, IEquatable<SetTelbezo21UniPortLoopbackDetectionResponse>
    {
        /// <summary>
        /// Constructs a new SetTelbezo21UniPortLoopbackDetectionResponse instance
        /// </summary>
        public SetTelbezo21UniPortLoopbackDetectionResponse(): base()
        {}

        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
        {
            get
            {
                return 599;
            }
        }

        /// <summary>
        /// A null argument gives false; otherwise the base comparison of TargetPort decides.
        /// </summary>
        public bool Equals(SetTelbezo21UniPortLoopbackDetectionResponse other)
        {
            if (other == null) { return false; }
            return base.Equals(other);
        }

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
            int byteLength = base.GetByteLength();
            return byteLength;
        }

        /// <summary>
        /// TargetPort is the only field to copy; it is cloned so the copy stays independent.
        /// </summary>
        public SetTelbezo21UniPortLoopbackDetectionResponse Clone()
        {
            var result = new SetTelbezo21UniPortLoopbackDetectionResponse();
            result.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds a get request for the same port, cloned.
        /// </summary>
        public GetTelbezo21UniPortLoopbackDetectionRequest ToGetRequest()
        {
            var result = new GetTelbezo21UniPortLoopbackDetectionRequest();
            result.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            return result;
        }
    }
}
