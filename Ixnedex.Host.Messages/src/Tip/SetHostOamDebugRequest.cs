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
    /// This message is used to set a host-side OAM debug state.
    /// </summary>
    public class SetHostOamDebugRequest : GetHostOamDebugResponseBase, IMessageRequest,
                                          IEquatable<SetHostOamDebugRequest>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SetHostOamDebugRequest"/> class.
        /// </summary>
        public SetHostOamDebugRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetHostOamDebugRequest"/> class.
        /// </summary>
        /// <param name="linkMac">The link mac.</param>
        /// <param name="debugActive">if set to <c>true</c> [debug active].</param>
        public SetHostOamDebugRequest(MacAddress linkMac, bool debugActive) : this()
        {
            // The MAC is assigned by reference, not cloned.
            LinkMac = linkMac;
            // The flag is stored as given. Both true and false are valid requests.
            DebugActive = debugActive;
        }

        /// <summary>
        /// Must equal the response's 265 so the request and reply pair up.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 265; }
        }

        /// <summary>
        /// Sends this message to the specified OLT.
        /// </summary>
        /// <param name="olt">The OLT.</param>
        /// <returns></returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // The SendResult constructor checks that the reply's LinkMac matches this request's,
            // and throws if it does not.
            return new SendResult(olt.Send(this, new SetHostOamDebugResponse()));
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
            return new SendResult(olt.Send(this, new SetHostOamDebugResponse(), timeout));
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
            return new SendResult(olt.Send(this, new SetHostOamDebugResponse(), timeoutMs));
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
        /// Determines whether the specified <see cref="SetHostOamDebugRequest"/> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="SetHostOamDebugRequest"/> to compare with this instance.</param>
        /// <returns>
        /// 	<c>true</c> if the specified <see cref="SetHostOamDebugRequest"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(SetHostOamDebugRequest other)
        {
            // Null compares unequal. Fields are compared by the base type.
            if (other == null)
                return false;
            // No fields are added, so base equality on LinkMac and DebugActive decides.
            return (base.Equals(other));
        }

        /// <summary>
        /// Writes an object to a byte stream via the BinaryWriter parameter
        /// </summary>
        /// <param name="writer">Any byte stream</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire layout is the base get-response layout.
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
            // The length matches Pack, with nothing extra.
            int length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public SetHostOamDebugRequest Clone()
        {
            // A new instance, so the copy shares no MAC object with the original.
            SetHostOamDebugRequest result = new SetHostOamDebugRequest();
            // The MAC is cloned so that changing either copy leaves the other untouched.
            result.LinkMac = LinkMac.Clone();
            // The bool is a value type, so assignment copies it.
            result.DebugActive = DebugActive;
            return result;
        }

        object System.ICloneable.Clone()
        {
            // The explicit ICloneable form forwards to the typed Clone.
            return Clone();
        }

        /// <summary>
        /// Used to convert this SetHostOamDebugRequest into a GetHostOamDebugResponse for the purpose
        /// of comparing set values to get values.
        /// </summary>
        public GetHostOamDebugResponse ToGetResponse()
        {
            // Gives the get response that a read should return after this set, for comparison.
            GetHostOamDebugResponse result = new GetHostOamDebugResponse();
            // The MAC is cloned so the comparison object stays independent.
            result.LinkMac = LinkMac.Clone();
            result.DebugActive = DebugActive;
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
            /// Initializes a new instance of the <see cref="SetHostOamDebugRequest.SendResult"/> class.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The MAC check runs only on success, because a failed send may lack a usable
                // response. A reply for another link throws.
                if (IsSuccess && !Request.LinkMac.Equals(Response.LinkMac))
                {
                    // The constructor throws, so TrySend also raises this exception instead of
                    // returning a result.
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! LinkMac value was {0}, is now {1}",
                                                                     Request.LinkMac, Response.LinkMac));
                }
            }


            /// <summary>
            /// Gets the request sent to generate this response.
            /// </summary>
            /// <value>The request.</value>
            public new SetHostOamDebugRequest Request
            {
                // The cast holds because TrySend always builds the result from this type.
                get { return (SetHostOamDebugRequest) base.Request; }
            }

            /// <summary>
            /// Gets the response received.
            /// </summary>
            /// <value>The response.</value>
            public new SetHostOamDebugResponse Response
            {
                // The cast holds because TrySend always supplies a SetHostOamDebugResponse.
                get { return (SetHostOamDebugResponse) base.Response; }
            }
        }
    }
}
