/*
 * Defines message 271: a request carrying an ONU port label, a policing flag and three 24-bit
 * values, and a reply carrying only the port label. The request packs its fields in a fixed order
 * and sends itself through an OltCommunication along with a new reply object. It wraps the outcome
 * in SendResult, which rejects a successful reply whose port differs from the request's. Both
 * classes clone field by field and can be converted into the matching Get message types (270) for
 * the same port.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetTelbezoPolicingRequest : PackableBase, IMessageRequest, IEquatable<SetTelbezoPolicingRequest>
    {
        /// <summary>
        /// Never null: it is set in the constructor and guarded by the TargetPort setter, so Pack,
        /// Equals, Clone and GetByteLength dereference it without checks.
        /// </summary>
        private TelbezoOnuPortLabel targetPort;
        private bool policingEnabled;
        private UInt24 cir;
        private UInt24 policeBucket;
        private UInt24 extraBucket;

        public SetTelbezoPolicingRequest()
        {
            targetPort = new TelbezoOnuPortLabel();
            policingEnabled = false;
            cir = new UInt24();
            policeBucket = new UInt24();
            extraBucket = new UInt24();
        }

        public TelbezoOnuPortLabel TargetPort
        {
            get
            {
                return targetPort;
            }

            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                targetPort = value;
            }
        }

        public bool PolicingEnabled
        {
            get
            {
                return policingEnabled;
            }

            set
            {
                policingEnabled = value;
            }
        }

        public UInt24 Cir
        {
            get
            {
                return cir;
            }

            set
            {
                cir = value;
            }
        }

        public UInt24 PoliceBucket
        {
            get
            {
                return policeBucket;
            }

            set
            {
                policeBucket = value;
            }
        }

        public UInt24 ExtraBucket
        {
            get
            {
                return extraBucket;
            }

            set
            {
                extraBucket = value;
            }
        }

        ushort IMessagePart.MessageID { get { return 271; } }

        /// <summary>
        /// The three overloads differ only in how the timeout is given; each passes a new empty
        /// SetTelbezoPolicingResponse for the reply. The SendResult constructor can throw
        /// IDFieldMismatchException after the send has completed.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetTelbezoPolicingResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetTelbezoPolicingResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetTelbezoPolicingResponse(), timeoutMs));
        }

        /// <summary>
        /// Null gives false; otherwise all five fields must match, each compared through its own
        /// Equals.
        /// </summary>
        public bool Equals(SetTelbezoPolicingRequest other)
        {
            if (other == null)
                return false;
            return this.TargetPort.Equals(other.TargetPort) &&
                this.PolicingEnabled.Equals(other.PolicingEnabled) &&
                this.Cir.Equals(other.Cir) &&
                this.PoliceBucket.Equals(other.PoliceBucket) &&
                this.ExtraBucket.Equals(other.ExtraBucket);
        }

        /// <summary>
        /// Wire order is the port label, one byte for the flag (BinaryWriter writes a bool as 1 or
        /// 0), then Cir, PoliceBucket and ExtraBucket. Unpack must read in this same order or every
        /// later field is misread.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);
            writer.Write(this.PolicingEnabled);
            this.Cir.Pack(writer);
            this.PoliceBucket.Pack(writer);
            this.ExtraBucket.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            this.TargetPort.Unpack(reader);
            this.PolicingEnabled = reader.ReadBoolean();
            this.Cir.Unpack(reader);
            this.PoliceBucket.Unpack(reader);
            this.ExtraBucket.Unpack(reader);
        }

        /// <summary>
        /// Port label length, plus 1 byte for the flag and 3 bytes for each UInt24. For example, a
        /// 4-byte label gives 4 + 1 + 9 = 14 bytes. This must stay in step with Pack.
        /// </summary>
        public int GetByteLength()
        {
            return
                this.TargetPort.GetByteLength() +
                1 +
                3 +
                3 +
                3;
        }

        /// <summary>
        /// Calls Clone on each sub-object instead of copying its reference into the new request.
        /// </summary>
        public SetTelbezoPolicingRequest Clone()
        {
            SetTelbezoPolicingRequest result = new SetTelbezoPolicingRequest();
            result.TargetPort = this.TargetPort.Clone();
            result.PolicingEnabled = this.PolicingEnabled;
            result.Cir = this.Cir.Clone();
            result.PoliceBucket = this.PoliceBucket.Clone();
            result.ExtraBucket = this.ExtraBucket.Clone();
            return result;
        }

        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Produces a Get response holding the same port and values, the reverse of the
        /// descriptor's converter from Get response to Set request.
        /// </summary>
        public GetTelbezoPolicingResponse ToGetResponse()
        {
            GetTelbezoPolicingResponse response = new GetTelbezoPolicingResponse();
            response.TargetPort = this.TargetPort.Clone();
            response.PolicingEnabled = this.PolicingEnabled;
            response.Cir = this.Cir.Clone();
            response.PoliceBucket = this.PoliceBucket.Clone();
            response.ExtraBucket = this.ExtraBucket.Clone();
            return response;

        }

        /// <summary>
        /// Constructed only inside this assembly from a raw send result. On success it checks the
        /// echoed port: for example, request port A with reply port B throws
        /// IDFieldMismatchException naming both values.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess && !Request.TargetPort.Equals(this.Response.TargetPort))
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
            }

            /// <summary>
            /// Hides the base property with a typed cast, so callers get the Set request without
            /// casting it themselves.
            /// </summary>
            public new SetTelbezoPolicingRequest Request
            {
                get
                {
                    return (SetTelbezoPolicingRequest)base.Request;
                }
            }

            public new SetTelbezoPolicingResponse Response
            {
                get
                {
                    return (SetTelbezoPolicingResponse)base.Response;
                }
            }
        }
    }

    public sealed class SetTelbezoPolicingResponse : PackableBase, IMessageResponse, IEquatable<SetTelbezoPolicingResponse>
    {
        /// <summary>
        /// The reply's only field; like the request's port, it is never null because of the
        /// constructor and the setter check.
        /// </summary>
        private TelbezoOnuPortLabel targetPort;

        public SetTelbezoPolicingResponse()
        {
            targetPort = new TelbezoOnuPortLabel();
        }

        public TelbezoOnuPortLabel TargetPort
        {
            get
            {
                return targetPort;
            }

            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                targetPort = value;
            }
        }

        ushort IMessagePart.MessageID { get { return 271; } }

        public bool Equals(SetTelbezoPolicingResponse other)
        {
            if (other == null)
                return false;
            return this.TargetPort.Equals(other.TargetPort);
        }

        /// <summary>
        /// Packs only the port label, which is why GetByteLength returns just the label's length.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            this.TargetPort.Unpack(reader);
        }

        public int GetByteLength()
        {
            return
                this.TargetPort.GetByteLength();
        }

        public SetTelbezoPolicingResponse Clone()
        {
            SetTelbezoPolicingResponse result = new SetTelbezoPolicingResponse();
            result.TargetPort = this.TargetPort.Clone();
            return result;
        }

        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Builds a Get request for the same port, copying the label with Clone.
        /// </summary>
        public GetTelbezoPolicingRequest ToGetRequest()
        {
            GetTelbezoPolicingRequest request = new GetTelbezoPolicingRequest();
            request.TargetPort = this.TargetPort.Clone();
            return request;

        }
    }
}
