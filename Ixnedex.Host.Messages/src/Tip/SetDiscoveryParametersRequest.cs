using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    ///  This command sets the parameters which control the discovery process.    * Note: Not supported on all products.  *  <p>This command allows the user to set up the optical PON discovery process. Generally,the default values should be sufficient for most applications.</p>
    /// </summary>
    public class SetDiscoveryParametersRequest : GetDiscoveryParametersResponseBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetDiscoveryParametersRequest>
    {
        /// <summary>
        /// A default request carries Period 1000 and GrantLength 16319 from the base constructor.
        /// </summary>
        public SetDiscoveryParametersRequest() : base()
        {
            // Default property values set in the base class constructor
            return;
        }

        public SetDiscoveryParametersRequest(PortLabel port, ushort period, uint grantLength) : this()
        {
            this.Port = port;
            this.Period = period;
            this.GrantLength = grantLength;
            return;
        }

        /// <summary>
        /// Returns the ushort MessageID value for this Message
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // 365 must match SetDiscoveryParametersResponse and the ID in the descriptor.
                return 365;
            }
        }

        /// <summary>
        /// An augmentation of the basic SendMessageResponse which contains properly typed Request and Response properties
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Constructor
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // The port is only compared when the send succeeded. A reply for a different port
                // raises IDFieldMismatchException.
                if (this.IsSuccess)
                {
                    // Check that the ID fields match
                    if (this.Request.Port.Equals(this.Response.Port) == false)
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", this.Request.Port, this.Response.Port));
                }
            }

            public new SetDiscoveryParametersRequest Request
            {
                get
                {
                    // The cast holds because each TrySend overload wraps this request.
                    return (SetDiscoveryParametersRequest)base.Request;
                }
            }

            public new SetDiscoveryParametersResponse Response
            {
                get
                {
                    return (SetDiscoveryParametersResponse)base.Response;
                }
            }
        }

        /// <summary>
        /// Sends the message to the OLT and returns the response
        /// <p>No safety or convenience wrappers are applied, and no attempt is made to catch any exceptions thrown.</p>
        /// </summary>
        public SetDiscoveryParametersRequest.SendResult TrySend(OltCommunication olt)
        {
            // Each send uses a new response object to receive the reply.
            return new SetDiscoveryParametersRequest.SendResult(olt.Send(this, new SetDiscoveryParametersResponse()));
        }

        /// <summary>
        /// Sends the message to the OLT and returns the response
        /// <p>Protective wrappers apply generic handling of standard use case errors and other conditions.     Sending this message can throw possible exceptions if it fails.</p>
        /// </summary>
        public SetDiscoveryParametersRequest.SendResult Send(OltCommunication olt)
        {
            // These are the same as TrySend, except that ThrowErrorExceptions is called on the
            // result.
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the message to the OLT and returns the response
        /// <p>No safety or convenience wrappers are applied, other than the timeout. No attempt is made to catch any exceptions thrown.</p>
        /// </summary>
        public SetDiscoveryParametersRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SetDiscoveryParametersRequest.SendResult(olt.Send(this, new SetDiscoveryParametersResponse(), timeout));
        }

        /// <summary>
        /// Sends the message to the OLT and returns the response
        /// <p>Protective wrappers apply generic handling of standard use case errors and other conditions.     Sending this message can throw possible exceptions if it fails.</p>
        /// </summary>
        public SetDiscoveryParametersRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the message to the OLT and returns the response
        /// <p>No safety or convenience wrappers are applied, other than the timeout. No attempt is made to catch any exceptions thrown.</p>
        /// </summary>
        public SetDiscoveryParametersRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SetDiscoveryParametersRequest.SendResult(olt.Send(this, new SetDiscoveryParametersResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the message to the OLT and returns the response
        /// <p>Protective wrappers apply generic handling of standard use case errors and other conditions.     Sending this message can throw possible exceptions if it fails.</p>
        /// </summary>
        public SetDiscoveryParametersRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public bool Equals(SetDiscoveryParametersRequest other)
        {
            // Make sure other isn't null
            if (other == null)
                return false;
            // Only base fields are compared, since no fields are added here.
            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer)
        {
            // The wire layout is the base's 14 bytes.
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

        public SetDiscoveryParametersRequest Clone()
        {
            SetDiscoveryParametersRequest other = new SetDiscoveryParametersRequest();
            // The port is cloned so that the copy does not share a mutable PortLabel. Period and
            // GrantLength go through the setters, but any value already held is within range.
            other.Port = this.Port.Clone();
            other.Period = this.Period;
            other.GrantLength = this.GrantLength;
            return other;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        // TAG: Response
        public GetDiscoveryParametersResponse ToGetResponse()
        {
            // This builds a Get response with the same values, so that a successful set can serve
            // as a read.
            GetDiscoveryParametersResponse other = new GetDiscoveryParametersResponse();
            other.Port = this.Port.Clone();
            other.Period = this.Period;
            other.GrantLength = this.GrantLength;
            return other;
        }


    }
}
