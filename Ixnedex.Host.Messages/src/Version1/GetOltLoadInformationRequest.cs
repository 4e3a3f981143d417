namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.IO;
    using OltCommunicationLib;
    using Ixnedex.Host.Messages.Version1.Structures;
    using Ixnedex.Host.MessageFramework;




    /// <summary>
    ///This message allows an ONU to read the OLT load information.
    /// </summary>
    public class GetOltLoadInformationRequest : PackableNotifyBase,IMessageRequest, ICloneable, IEquatable<GetOltLoadInformationRequest>
    {
        // message transmission types
        ushort IMessagePart.MessageID
        {
            get
            {
                // Message ID 168. The request carries no fields.
                return 168;
            }
        }

        /// <summary>
        /// Attempt to send this message as constructed over the given <see cref="OltCommunication"/>.
        /// This will return a result that tells if it succeeds or not.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> to send over.</param>
        /// <returns>A non-null result that tells if the send succeeded or not.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // Passes in a new, empty response for the transport to fill.
            return new SendResult(olt.Send(this, new GetOltLoadInformationResponse()));
        }

        /// <summary>
        /// Attempt to send this message as constructed over the given <see cref="OltCommunication"/>.
        /// This will throw exceptions when it fails to send.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> to send over.</param>
        /// <returns>A non-null result that tells if the send succeeded or not.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Try-then-throw. The result is still returned when no error is thrown.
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
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Waits at most the given TimeSpan for a reply.
            return new SendResult(olt.Send(this, new GetOltLoadInformationResponse(), timeout));
        }

        /// <summary>
        /// Attempt to send this message as constructed over the given <see cref="OltCommunication"/>.
        /// This allows a timeout to be explicitly stated.
        /// This will throw exceptions when it fails to send.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> to send over.</param>
        /// <param name="timeout">The timespan to wait for before giving up on a response.</param>
        /// <returns>A non-null result that tells if the send succeeded or not.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // Throws for any failure the result carries, including a timeout.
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
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // The timeout is in milliseconds.
            return new SendResult(olt.Send(this, new GetOltLoadInformationResponse(), timeoutMs));
        }

        /// <summary>
        /// Attempt to send this message as constructed over the given <see cref="OltCommunication"/>.
        /// This allows a timeout to be explicitly stated.
        /// This will throw exceptions when it fails to send.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> to send over.</param>
        /// <param name="timeoutMs">The timeout to wait for in milliseconds.</param>
        /// <returns>A non-null result that tells if the send succeeded or not.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            // Same throwing behaviour as the other Send overloads.
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary>
        /// Send result specific to GetOltLoadInformationRequest, including statistics as you'd find in the result base.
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
            public new GetOltLoadInformationRequest Request
            {
                get
                {
                    // The cast holds because TrySend always sends this request type.
                    return (GetOltLoadInformationRequest)base.Request;
                }
            }

            /// <summary>
            /// Get the message response object.
            /// </summary>
            public new GetOltLoadInformationResponse Response
            {
                get
                {
                    // The cast holds because TrySend always supplies a
                    // GetOltLoadInformationResponse.
                    return (GetOltLoadInformationResponse)base.Response;
                }
            }
        }

        #region IEquatable<GetOltLoadInformationRequest> Members

        /// <summary>
        /// Determines if the contents of this object and the contents of another object of the 
        /// <see cref="GetOltLoadInformationRequest"/> type are the same.
        /// 
        /// This equality includes all elements but does not include any individual statistics in the messages
        /// as those are not serialized in the message anyways.
        /// </summary>
        /// <param name="other">The other <see cref="GetOltLoadInformationRequest"/> object to compare to.</param>
        /// <returns>True if the objects are identical, false otherwise.</returns>
        public bool Equals(GetOltLoadInformationRequest other)
        {
            // test for null, test the runtime type equals this object.
            if (other == null)
            {
                return false;
            }

            // With no fields, any two non-null requests are equal.
            return 

                true;
        }
        #endregion

        #region IPackable Members

        /// <summary>
        /// Packer/bulk copy version of a byte serializer for <see cref="GetOltLoadInformationRequest"/>
        /// </summary>
        /// <param name="writer">The existing <see cref="System.IO.BinaryWriter"/></param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            
        }

        /// <summary>
        /// Packer/bulk copy version of a byte deserializer for <see cref="GetOltLoadInformationRequest"/>
        /// </summary>
        /// <param name="reader">The existing <see cref="System.IO.BinaryReader"/></param>
        public override void Unpack(BinaryReader reader)
        {
            
        }



        /// <summary>
        /// Get the serialized byte length for this GetOltLoadInformationRequest
        /// </summary>
        public virtual int GetByteLength()
        {
            // Zero bytes, which matches Pack and Unpack writing and reading nothing.
            int result = 0;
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
        public GetOltLoadInformationRequest Clone()
        {
            // There is no state to copy, so a new instance is a full replica.
            GetOltLoadInformationRequest other = new GetOltLoadInformationRequest();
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

    }
}
