/*
 * Models the get-discovery-parameters request, whose only content is the target port, and sends it
 * over an OltCommunication link. Each Send overload pairs the request with a newly constructed
 * GetDiscoveryParametersResponse and wraps the outcome in SendResult, which rejects a successful
 * reply whose port differs from the request's. Packing writes just the port, so the byte length
 * equals the port's own length.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.Messages.Tip.Structures.Conversion;
using OltCommunicationLib;
using Ixnedex.Host.PropertyManagement;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetDiscoveryParametersRequest : PackableBase, IMessageRequest, IEquatable<GetDiscoveryParametersRequest>
    {
        private PortLabel port;

        public GetDiscoveryParametersRequest()
            : base()
        {
            // Port starts as a new PortLabel so it is never null, and the setter keeps it that
            // way.
            port = new PortLabel();
        }

        public GetDiscoveryParametersRequest(PortLabel port)
            : this()
        {
            Port = port;
        }

        public PortLabel Port
        {
            get { return port; }
            set
            {
                if(value == null)
                {
                    throw new ArgumentNullException();
                }
                port = value;
            }
        }

        UInt16 IMessagePart.MessageID
        {
            get { return 0x16C; }
        }


        /// <summary>
        /// The three overloads differ only in how a timeout reaches olt.Send: no timeout argument,
        /// a TimeSpan, or a count of milliseconds.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var actualReply = olt.Send(this, new GetDiscoveryParametersResponse());
            var result = new SendResult(actualReply);
            return result;
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var actualReply = olt.Send(this, new GetDiscoveryParametersResponse(), timeout);
            var result = new SendResult(actualReply);
            return result;
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            var actualReply = olt.Send(this, new GetDiscoveryParametersResponse(), timeoutMs);
            var result = new SendResult(actualReply);
            return result;
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only a successful reply is checked. A reply naming a different port throws
                // IDFieldMismatchException from the constructor, so the caller never receives a
                // mismatched result object.
                if(IsSuccess && !Request.Port.Equals(Response.Port))
                {
                    string message = string.Format("ID field mismatch! Port value was {0}, is now {1}",
                       Request.Port, Response.Port);

                    throw new IDFieldMismatchException(message);
                }
            }

            public new GetDiscoveryParametersRequest Request
            {
                get { return (GetDiscoveryParametersRequest)base.Request; }
            }

            public new GetDiscoveryParametersResponse Response
            {
                get { return (GetDiscoveryParametersResponse)base.Response; }
            }
        }

        #region IEquatable<GetDiscoveryParametersRequest> Members

        /// <summary>
        /// Compares only the port, the request's single field. The casts to Object force a plain
        /// reference null check, so a null argument returns false.
        /// </summary>
        public bool Equals(GetDiscoveryParametersRequest other)
        {
            if((Object)other == (Object)null)
            {
                return false;
            }

            return Port.Equals(other.Port);
        }

        #endregion

        #region IPackable Members

        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            Port.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        public int GetByteLength()
        {
            int totalSize = 0;
            totalSize += Port.GetByteLength();
            return totalSize;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Builds the copy through the default constructor and then assigns Port.Clone(), so the
        /// clone gets the port object returned by PortLabel's Clone rather than the original
        /// reference.
        /// </summary>
        public GetDiscoveryParametersRequest Clone()
        {
            var clone = new GetDiscoveryParametersRequest();
            clone.Port = Port.Clone();
            return clone;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Produces the set response for the same port, with the port cloned; the descriptor's
        /// request converter calls this.
        /// </summary>
        public SetDiscoveryParametersResponse ToSetResponse()
        {
            var result = new SetDiscoveryParametersResponse();
            result.Port = Port.Clone();
            return result;
        }
    }
}
