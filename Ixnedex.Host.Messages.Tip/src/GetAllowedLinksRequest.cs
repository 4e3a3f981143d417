/*
 * Models the request for message 0x0125, whose only field is an EPON port label, and sends it over
 * an OLT connection. Packing, unpacking and byte length are all delegated to that one PortLabel.
 * Each Send overload hands the OLT the request together with a new, empty GetAllowedLinksResponse
 * for the reply, then wraps the outcome in SendResult. On success, SendResult checks that the
 * reply names the same port as the request. ToAddResponse and ToDeleteResponse build add and
 * delete responses that carry a clone of this port.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetAllowedLinksRequest : PackableBase, IMessageRequest, IEquatable<GetAllowedLinksRequest>
    {
        /// <summary>
        /// Starts with a fresh PortLabel, so EponPort is non-null from construction onward.
        /// </summary>
        public GetAllowedLinksRequest()
        {
            _EponPort = new PortLabel();
        }

        /// <summary>
        /// Chains to the default constructor and then assigns through the property, so passing null
        /// throws ArgumentNullException.
        /// </summary>
        public GetAllowedLinksRequest(PortLabel eponPort) :
            this()
        {
            EponPort = eponPort;
        }

        private PortLabel _EponPort;
        public PortLabel EponPort
        {
            get { return _EponPort; }
            set
            {
                if (ReferenceEquals(value, null))
                    throw new ArgumentNullException();
                _EponPort = value;
            }
        }

        /// <summary>
        /// Must stay equal to the ID in GetAllowedLinksResponse and GetAllowedLinksDescriptor,
        /// which use the same value.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x0125; }
        }

        public SendResult Send(OltCommunication olt)
        {
            // The empty response object is passed in for the OLT call to fill with the reply.
            return new SendResult(olt.Send(this, new GetAllowedLinksResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetAllowedLinksResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetAllowedLinksResponse(), timeoutMs));
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The port check runs only for successful results, so failed sends come back
                // without it. A reply for a different port throws IDFieldMismatchException naming
                // both values.
                if (IsSuccess && !Request.EponPort.Equals(Response.EponPort))
                    throw new IDFieldMismatchException(
                        string.Format("ID field mismatch! EponPort value was {0}, is now {1}", Request.EponPort,
                                      Response.EponPort));
            }

            /// <summary>
            /// Hides the base property and casts it, which works because every Send overload passes
            /// this request type.
            /// </summary>
            public new GetAllowedLinksRequest Request
            {
                get { return (GetAllowedLinksRequest)base.Request; }
            }

            public new GetAllowedLinksResponse Response
            {
                get { return (GetAllowedLinksResponse)base.Response; }
            }
        }

        public bool Equals(GetAllowedLinksRequest other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            // Equality rests only on the port, the single field.
            return EponPort.Equals(other.EponPort);
        }

        public override void Pack(BinaryWriter writer)
        {
            EponPort.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Unpacks into the existing PortLabel instance rather than creating a new one.
            EponPort.Unpack(reader);
        }

        public int GetByteLength()
        {
            int result = 0;
            result += EponPort.GetByteLength();
            return result;
        }

        /// <summary>
        /// Gives the copy the port's own Clone result rather than the same reference.
        /// </summary>
        public GetAllowedLinksRequest Clone()
        {
            GetAllowedLinksRequest result = new GetAllowedLinksRequest
            {
                EponPort = EponPort.Clone()
            };

            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Copies only the port, since that is all this request carries.
        /// </summary>
        public AddAllowedLinkResponse ToAddResponse()
        {
            AddAllowedLinkResponse result = new AddAllowedLinkResponse()
            {
                EponPort = EponPort.Clone()
            };
            return result;
        }

        public DeleteAllowedLinkResponse ToDeleteResponse()
        {
            DeleteAllowedLinkResponse result = new DeleteAllowedLinkResponse()
            {
                EponPort = EponPort.Clone()
            };
            return result;
        }
    }
}
