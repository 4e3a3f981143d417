using System;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Message type: TIP
    /// Manage domain selector values independently
    /// </summary>
    [Serializable]
    public class GetDomainSelectorsRequest : GetDomainSelectorsRequestBase, IMessageRequest
    {

        //
        // Methods and Properties
        //

        public GetDomainSelectorsRequest()
            : base()
        {
        }

        /// <summary>
        /// Create a read request message given the message identifier fields.
        /// </summary>
        public GetDomainSelectorsRequest(UInt16 domainID)
            : this()
        {
            // DomainID is the only field a read request carries; it picks the domain whose
            // selectors come back.
            this.DomainID = domainID;
        }

        UInt16 IMessagePart.MessageID
        {
            // Must equal the ID in GetDomainSelectorsDescriptor and GetDomainSelectorsResponse
            // (497) so replies are matched to this request.
            get { return 497; }
        }

        #region Methods to send the message

        /// <summary>
        /// Send this message to a dGN OLT device, and wait for a successful response.
        /// If an incompatible response is received, the call will timeout.
        /// </summary>
        /// <param name="olt">Object containing OLT info.</param>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is passed in for the connection to fill, so each send gets
            // its own reply.
            return new SendResult(olt.Send(this, new GetDomainSelectorsResponse()));
        }

        /// <summary>
        /// Send this message to a dGN OLT device, and wait for a successful response.
        /// If an incompatible response is received, the call will timeout.
        /// </summary>
        /// <param name="olt">Object containing OLT info, including communication
        /// parameters.</param>
        public SendResult Send(OltCommunication olt)
        {
            // Send is TrySend plus a throw on any error, so callers choose between checking the
            // result and catching exceptions.
            var result = TrySend(olt);

            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Send this message to a dGN OLT device, and wait for a successful response.
        /// If an incompatible response is received, the call will timeout.
        /// </summary>
        /// <param name="olt">Object containing OLT info.</param>
        /// <param name="timeout">Time to wait for a response.</param>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetDomainSelectorsResponse(), timeout));
        }

        /// <summary>
        /// Send this message to a dGN OLT device, and wait for a successful response.
        /// If an incompatible response is received, the call will timeout.
        /// </summary>
        /// <param name="olt">Object containing OLT info, including communication
        /// parameters.</param>
        /// <param name="timeout">Time to wait for a response.</param>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);

            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Send this message to a dGN OLT device, and wait for a successful response.
        /// If an incompatible response is received, the call will timeout.
        /// </summary>
        /// <param name="olt">Object containing OLT info.</param>
        /// <param name="timeoutMs">Time to wait for a response in milleseconds.</param>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // This overload takes the wait in milliseconds, while the one above takes a TimeSpan.
            return new SendResult(olt.Send(this, new GetDomainSelectorsResponse(), timeoutMs));
        }

        /// <summary>
        /// Send this message to a dGN OLT device, and wait for a successful response.
        /// If an incompatible response is received, the call will timeout.
        /// </summary>
        /// <param name="olt">Object containing OLT info, including communication
        /// parameters.</param>
        /// <param name="timeoutMs">Time to wait for a response in milleseconds.</param>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);

            result.ThrowErrorExceptions();

            return result;
        }

        #endregion


        public bool Equals(GetDomainSelectorsRequest other)
        {
            // Return true if the fields match.
            if (((Object)other) == null)
                return false;

            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer)
        {
            // The base class should know how to pack itself.
            base.Pack(writer);

        }

        public override void Unpack(BinaryReader reader)
        {
            // The base class should know how to unpack itself.
            base.Unpack(reader);

        }

        public override int GetByteLength()
        {
            // The base class knows its own length.
            int length = base.GetByteLength();


            return length;
        }

        /// <summary>
        /// Create a copy of this GetDomainSelectorsRequest object.
        /// </summary>
        /// <returns></returns>
        public GetDomainSelectorsRequest Clone()
        {
            // Only DomainID is copied because it is the only field in a read request.
            var clone = new GetDomainSelectorsRequest();

            // Assign each field.
            clone.DomainID = this.DomainID;

            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #region ToXResponse: Convert this request object into its response analog

        /// <summary>
        /// Build a response object based on this request.  This is a convenience
        /// method for subclassing a tool. This might not be useful.
        /// </summary>
        public SetDomainSelectorsResponse ToSetResponse()
        {
            // A Set response built this way carries only the ID, for tools that need a reply to a
            // Set based on this read.
            var response = new SetDomainSelectorsResponse();

            // ID fields
            response.DomainID = this.DomainID;

            return response;
        }
        
        /// <summary>
        /// Build a response object based on this request.  This is a convenience
        /// method for subclassing a tool. This might not be useful.
        /// </summary>
        public DeleteDomainSelectorsResponse ToDeleteResponse()
        {
            var response = new DeleteDomainSelectorsResponse();

            // ID fields
            response.DomainID = this.DomainID;

            return response;
        }
        
        

        #endregion

        
        /// <summary>
        /// A response message is always of this type.
        /// This class extends SendMessageResponse to add type-safe accessors for the
        /// request and response messages.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Should only be called from this, TrySend()
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only a successful exchange has a response to compare; on failure Response may be
                // null, so no check is made.
                if (IsSuccess)
                {
                    // Match the domain ID
                    var s = this.Request;
                    // A reply for a different domain is rejected with an exception, so callers
                    // never take one domain's selectors for another.
                    if (!s.DomainID.Equals(this.Response.DomainID))
                        throw new MessageFramework.IDFieldMismatchException
                            (String.Format("ID field mismatch! DomainID value was {0}, is now {1}", s.DomainID, this.Response.DomainID));
                }
            }

            /// <summary>
            /// The message in its .Net object state.
            /// Always exists, even if the message didn't receive a response.
            /// </summary>
            public new GetDomainSelectorsRequest Request
            {
                get
                {
                    // The casts assume the framework keeps the same request and response objects
                    // that TrySend passed in.
                    return (GetDomainSelectorsRequest)base.Request;
                }
            }

            /// <summary>
            /// The response message, maybe.
            /// Will be null, if the message didn't receive a response.
            /// </summary>
            public new GetDomainSelectorsResponse Response
            {
                get
                {
                    return (GetDomainSelectorsResponse)base.Response;
                }
            }
        }
    }
}
