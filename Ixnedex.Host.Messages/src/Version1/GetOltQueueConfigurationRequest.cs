namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.IO;
    using OltCommunicationLib;
    using Ixnedex.Host.Messages.Version1.Structures;
    using Ixnedex.Host.MessageFramework;




    /// <summary>
    ///This message allows an ONU to read the OLT Queue Configuration. The OLT Queue Configuration can done by ONU or OLT software.
    /// </summary>
    public class GetOltQueueConfigurationRequest : GetOltQueueConfigurationRequestBase,IMessageRequest, ICloneable, IEquatable<GetOltQueueConfigurationRequest>
    {
        // message transmission types
        ushort IMessagePart.MessageID
        {
            // Shares ID 258 with the response. The set form uses 259.
            get
            {
                return 258;
            }
        }

        /// <summary>
        /// Attempt to send this message as constructed over the given <see cref="OltCommunication"/>.
        /// This will return a result that tells if it succeeds or not.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> to send over.</param>
        /// <returns>A non-null result that tells if the send succeeded or not.</returns>
        public new SendResult TrySend(OltCommunication olt)
        {
            // Passes in a new, empty response for the transport to fill. The result always wraps
            // whatever the send returned.
            return new SendResult(olt.Send(this, new GetOltQueueConfigurationResponse()));
        }

        /// <summary>
        /// Attempt to send this message as constructed over the given <see cref="OltCommunication"/>.
        /// This will throw exceptions when it fails to send.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> to send over.</param>
        /// <returns>A non-null result that tells if the send succeeded or not.</returns>
        public new SendResult Send(OltCommunication olt)
        {
            // Try-then-throw keeps the result available to callers of the non-throwing form. This
            // form only adds the exception.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary>
        /// Attempt to send this message as constructed over the given <see cref="OltCommunication"/>.
        /// This allows a timeout to be explicitly stated.
        /// This will return a result that tells if it succeeds or not.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> to send over.</param>
        /// <param name="timeout">The timespan to wait for before giving up on a response.</param>
        /// <returns>A non-null result that tells if the send succeeded or not.</returns>
        public new SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the plain send, but waits only for the given TimeSpan for a reply.
            return new SendResult(olt.Send(this, new GetOltQueueConfigurationResponse(), timeout));
        }

        /// <summary>
        /// Attempt to send this message as constructed over the given <see cref="OltCommunication"/>.
        /// This allows a timeout to be explicitly stated.
        /// This will throw exceptions when it fails to send.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> to send over.</param>
        /// <param name="timeout">The timespan to wait for before giving up on a response.</param>
        /// <returns>A non-null result that tells if the send succeeded or not.</returns>
        public new SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // Throws for any failure the result carries, including a timeout, after the send has
            // run.
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary>
        /// Attempt to send this message as constructed over the given <see cref="OltCommunication"/>.
        /// This allows a timeout to be explicitly stated.
        /// This will return a result that tells if it succeeds or not.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> to send over.</param>
        /// <param name="timeoutMs">The timeout to wait for in milliseconds.</param>
        /// <returns>A non-null result that tells if the send succeeded or not.</returns>
        public new SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // The timeout is in milliseconds here, not a TimeSpan.
            return new SendResult(olt.Send(this, new GetOltQueueConfigurationResponse(), timeoutMs));
        }

        /// <summary>
        /// Attempt to send this message as constructed over the given <see cref="OltCommunication"/>.
        /// This allows a timeout to be explicitly stated.
        /// This will throw exceptions when it fails to send.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> to send over.</param>
        /// <param name="timeoutMs">The timeout to wait for in milliseconds.</param>
        /// <returns>A non-null result that tells if the send succeeded or not.</returns>
        public new SendResult Send(OltCommunication olt, int timeoutMs)
        {
            // Same throwing behaviour as the other Send overloads.
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary>
        /// Send result specific to GetOltQueueConfigurationRequest, including statistics as you'd find in the result base.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Internal, so results are created only by this request's TrySend methods.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            /// <summary>
            /// Get the message request object.
            /// </summary>
            public new GetOltQueueConfigurationRequest Request
            {
                get
                {
                    // The cast holds because TrySend always sends this request type.
                    return (GetOltQueueConfigurationRequest)base.Request;
                }
            }

            /// <summary>
            /// Get the message response object.
            /// </summary>
            public new GetOltQueueConfigurationResponse Response
            {
                get
                {
                    // The cast holds because TrySend always supplies a
                    // GetOltQueueConfigurationResponse. The value may still be unfilled when the
                    // send failed.
                    return (GetOltQueueConfigurationResponse)base.Response;
                }
            }
        }

        #region IEquatable<GetOltQueueConfigurationRequest> Members

        /// <summary>
        /// Determines if the contents of this object and the contents of another object of the 
        /// <see cref="GetOltQueueConfigurationRequest"/> type are the same.
        /// 
        /// This equality includes all elements but does not include any individual statistics in the messages
        /// as those are not serialized in the message anyways.
        /// </summary>
        /// <param name="other">The other <see cref="GetOltQueueConfigurationRequest"/> object to compare to.</param>
        /// <returns>True if the objects are identical, false otherwise.</returns>
        public bool Equals(GetOltQueueConfigurationRequest other)
        {
            // test for null, test the runtime type equals this object.
            if (other == null)
            {
                return false;
            }

            // This type adds no fields, so equality is left entirely to the base.
            return

                base.Equals(other);
        }
        #endregion

        #region IPackable Members

        /// <summary>
        /// Packer/bulk copy version of a byte serializer for <see cref="GetOltQueueConfigurationRequest"/>
        /// </summary>
        /// <param name="writer">The existing <see cref="System.IO.BinaryWriter"/></param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            
            // All serialized content comes from the base. This type adds no bytes.
            base.Pack(writer);

        }

        /// <summary>
        /// Packer/bulk copy version of a byte deserializer for <see cref="GetOltQueueConfigurationRequest"/>
        /// </summary>
        /// <param name="reader">The existing <see cref="System.IO.BinaryReader"/></param>
        public override void Unpack(BinaryReader reader)
        {
            
            // Reads exactly what the base reads, in the same order that Pack writes it.
            base.Unpack(reader);

        }



        /// <summary>
        /// Get the serialized byte length for this GetOltQueueConfigurationRequest
        /// </summary>
        public override int GetByteLength()
        {
            // get the base length since we include it.
            int result = base.GetByteLength();
            // Adds nothing to the base length, which matches Pack writing only base content.
            return result;
        }
        #endregion

        #region ICloneable Members
        /// <summary>
        /// Create an exact replica of this type.
        /// This replica IS a deep copy of all the components of this type.
        /// 
        /// Note that this relies on the tree after up to using a copy constructor.
        /// </summary>
        /// <returns>The newly created replica.</returns>
        public new GetOltQueueConfigurationRequest Clone()
        {
            // Copies no state, because this type holds none of its own.
            GetOltQueueConfigurationRequest other = new GetOltQueueConfigurationRequest();
            return other;
        }

        /// <summary>
        /// Create an exact replica of this type.
        /// This replica IS a deep copy of all the components of this type.
        /// 
        /// Note that this relies on the tree after up to using a copy constructor.
        /// </summary>
        /// <returns>The newly created replica.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// Create a matching response as a base to start work from.
        /// </summary>
        /// <returns>The new response, set according to just this request.</returns>
        public SetOltQueueConfigurationResponse ToSetResponse()
        {
            // The set response is built empty. No data from the request is carried over.
            SetOltQueueConfigurationResponse otherMessage = new SetOltQueueConfigurationResponse();
            return otherMessage;
        }
    }
}
