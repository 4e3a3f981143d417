/*
 * Builds, serializes and sends the request for message 305, whose only content is the target port
 * label. Pack, Unpack and GetByteLength all delegate to the label, so the wire form is exactly the
 * label's own encoding. Each Send overload hands the OltCommunication a fresh
 * GetTelbezoEthernetPortStatusResponse for the reply and wraps the result in SendResult, which
 * throws if a successful reply names a different port than the one requested.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request for message 305, the Ethernet port status of a TELBEZO ONU, identified by a port label.
    /// </summary>
    public sealed class GetTelbezoEthernetPortStatusRequest : PackableBase, IMessageRequest, IEquatable<GetTelbezoEthernetPortStatusRequest>
    {
        private TelbezoOnuPortLabel targetPort;

        public GetTelbezoEthernetPortStatusRequest() { this.targetPort = new TelbezoOnuPortLabel(); }
        /// <summary>
        /// Stores the given label object itself rather than a copy, so a later Unpack on this
        /// request changes the caller's label too.
        /// </summary>
        public GetTelbezoEthernetPortStatusRequest(TelbezoOnuPortLabel targetPort) : this()
        {
            this.TargetPort = targetPort;
        }

        public TelbezoOnuPortLabel TargetPort
        {
            get { return this.targetPort; }
            set
            {
                // TargetPort is never null, which Equals, Pack, Unpack, GetByteLength and Clone
                // rely on when they call into it without checks.
                if (value == null) { throw new ArgumentNullException(); }
                this.targetPort = value;
            }
        }

        UInt16 IMessagePart.MessageID
        {
            get { return (UInt16) 305; }
        }

        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetTelbezoEthernetPortStatusResponse()));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTelbezoEthernetPortStatusResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTelbezoEthernetPortStatusResponse(), timeoutMs));
        }

        public bool Equals(GetTelbezoEthernetPortStatusRequest other)
        {
            if (other == null) { return false; }

            return this.TargetPort.Equals(other.TargetPort);
        }

        public override void Pack(BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);
        }
        /// <summary>
        /// Reads into the existing label object rather than replacing it.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.TargetPort.Unpack(reader);
        }

        public int GetByteLength()
        {
            var length = 0;

            length += this.TargetPort.GetByteLength();

            return length;
        }

        /// <summary>
        /// Clones the label so the copy shares no mutable label with this request.
        /// </summary>
        public GetTelbezoEthernetPortStatusRequest Clone()
        {
            var result = new GetTelbezoEthernetPortStatusRequest();

            result.TargetPort = this.TargetPort.Clone();

            return result;
        }
        Object ICloneable.Clone() { return this.Clone(); }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Only successful results are checked. A reply whose port differs from the
                // request's throws IDFieldMismatchException instead of being returned.
                if (base.IsSuccess && (!this.Request.TargetPort.Equals(this.Response.TargetPort)))
                {
                    throw new IDFieldMismatchException(String.Format(
                      "ID field mismatch! TargetPort value was {0}, is now {1}",
                      this.Request.TargetPort, this.Response.TargetPort));
                }
            }

            public new GetTelbezoEthernetPortStatusRequest Request
            {
                get { return (GetTelbezoEthernetPortStatusRequest) base.Request; }
            }
            public new GetTelbezoEthernetPortStatusResponse Response
            {
                get { return (GetTelbezoEthernetPortStatusResponse) base.Response; }
            }
        }
    }
}
