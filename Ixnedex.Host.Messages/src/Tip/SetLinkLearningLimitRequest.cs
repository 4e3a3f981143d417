#region

using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This message request settings the MAC learning entry limit per link at the OLT.
    /// Note that the host may not set individual ONU learning limits. All ONUs will take
    /// the same learning limit value.
    /// </summary>
    public class SetLinkLearningLimitRequest : GetLinkLearningLimitResponseBase, IMessageRequest,
						   IEquatable<SetLinkLearningLimitRequest>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SetLinkLearningLimitRequest"/> class.
        /// </summary>
        public SetLinkLearningLimitRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetLinkLearningLimitRequest"/> class.
        /// </summary>
        /// <param name="link">The link.</param>
        /// <param name="learningEntryLimit">The learning entry limit.</param>
        public SetLinkLearningLimitRequest(MacAddress link, ushort learningEntryLimit) : this()
        {
            // The MAC is assigned by reference. Changes to the caller's MacAddress are seen by
            // this request.
            Link = link;
            // The ushort limit allows 0 to 65535. No range check happens here.
            LearningEntryLimit = learningEntryLimit;
        }

        /// <summary>
        /// Must equal the descriptor's 541 and the response's ID so the request and reply pair up.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 541; }
        }

        /// <summary>
        /// Sends this message to the specified OLT.
        /// </summary>
        /// <param name="olt">The OLT.</param>
        /// <returns></returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // The SendResult constructor checks that the reply's link matches this request's link,
            // and throws if it does not.
            return new SendResult(olt.Send(this, new SetLinkLearningLimitResponse()));
        }

        /// <summary>
        /// Sends this message to the specified OLT.
        /// </summary>
        /// <param name="olt">The OLT.</param>
        /// <returns></returns>
        public SendResult Send(OltCommunication olt)
        {
            // Converts any error in the result into an exception.
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends this message to the specified OLT.
        /// </summary>
        /// <param name="olt">The OLT.</param>
        /// <param name="timeout">The timeout.</param>
        /// <returns></returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // The same send, limited by a TimeSpan.
            return new SendResult(olt.Send(this, new SetLinkLearningLimitResponse(), timeout));
        }

        /// <summary>
        /// Sends this message to the specified OLT.
        /// </summary>
        /// <param name="olt">The OLT.</param>
        /// <param name="timeout">The timeout.</param>
        /// <returns></returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // Throwing form of the TimeSpan overload.
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        
        /// <summary>
        /// Sends this message to the specified OLT.
        /// </summary>
        /// <param name="olt">The OLT.</param>
        /// <param name="timeoutMs">The timeout ms.</param>
        /// <returns></returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // The same send, with the limit in int milliseconds.
            return new SendResult(olt.Send(this, new SetLinkLearningLimitResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends this message to the specified OLT.
        /// </summary>
        /// <param name="olt">The OLT.</param>
        /// <param name="timeoutMs">The timeout ms.</param>
        /// <returns></returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            // Throwing form of the millisecond overload.
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }


    
        /// <summary>
        /// Determines whether the specified <see cref="SetLinkLearningLimitRequest"/> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="SetLinkLearningLimitRequest"/> to compare with this instance.</param>
        /// <returns>
        /// 	<c>true</c> if the specified <see cref="SetLinkLearningLimitRequest"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(SetLinkLearningLimitRequest other)
        {
            // Null compares unequal. Link and limit are compared by the base type.
            if (other == null)
                return false;
            // No fields are added, so base equality decides.
            return (base.Equals(other));
        }

        /// <summary>
        /// Writes an object to a byte stream via the BinaryWriter parameter
        /// </summary>
        /// <param name="writer">Any byte stream</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire layout is the base get-response layout, link then limit as the base defines
            // them.
            base.Pack(writer);
        }

        /// <summary>
        /// Reads an instance the object from a byte stream via the BinaryReader parameter
        /// </summary>
        /// <param name="reader">Any byte stream</param>
        public override void Unpack(BinaryReader reader)
        {
            // Reads in the same order the base writes.
            base.Unpack(reader);
        }

        /// <summary>
        /// Returns the number of bytes in the byte stream representation of this object
        /// </summary>
        /// <returns></returns>
        public override int GetByteLength()
        {
            // The length matches Pack exactly, with nothing extra.
            int length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public SetLinkLearningLimitRequest Clone()
        {
            // A new instance, so the copy shares no link object with the original.
            SetLinkLearningLimitRequest result = new SetLinkLearningLimitRequest();
            // The MAC is cloned so that changing either copy leaves the other untouched.
            result.Link = Link.Clone();
            // The ushort is a value type, so assignment copies it.
            result.LearningEntryLimit = LearningEntryLimit;
            return result;
        }

        object System.ICloneable.Clone()
        {
            // The explicit ICloneable form forwards to the typed Clone.
            return Clone();
        }

        /// <summary>
        /// Used to convert this SetLinkLearningLimitRequest into a GetLinkLearningLimitResponse for the purpose
        /// of comparing set values to get values.
        /// </summary>
        public GetLinkLearningLimitResponse ToGetResponse()
        {
            // Gives the get response that a read should return after this set. It is used for
            // comparison.
            GetLinkLearningLimitResponse result = new GetLinkLearningLimitResponse();
            // The link is cloned so the comparison object stays independent.
            result.Link = Link.Clone();
            result.LearningEntryLimit = LearningEntryLimit;
            return result;
        }

        /// <summary>
        /// The result of sending a request of this type.  A SendResult is a 
        /// SendMessageResponse with the Request and Response references cast to this ResponseType's
        /// specific message types
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="SetLinkLearningLimitRequest.SendResult"/> class.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The link check runs only on success, because a failed send may lack a usable
                // response. A reply for a different link throws.
                if (IsSuccess && !Request.Link.Equals(Response.Link))
                {
                    // The constructor throws, so even TrySend raises this exception and returns no
                    // result.
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}",
                                                                     Request.Link, Response.Link));
                }
            }


            /// <summary>
            /// Gets the request sent to generate this response.
            /// </summary>
            /// <value>The request.</value>
            public new SetLinkLearningLimitRequest Request
            {
                // The cast holds because TrySend always builds the result from this type.
                get { return (SetLinkLearningLimitRequest) base.Request; }
            }

            /// <summary>
            /// Gets the response received.
            /// </summary>
            /// <value>The response.</value>
            public new SetLinkLearningLimitResponse Response
            {
                // The cast holds because TrySend always supplies a SetLinkLearningLimitResponse.
                get { return (SetLinkLearningLimitResponse) base.Response; }
            }
        }
    }
}
