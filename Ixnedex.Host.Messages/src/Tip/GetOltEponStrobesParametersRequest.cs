using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Gets the EPON strobes parameters.
    /// </summary>
    public class GetOltEponStrobesParametersRequest: GetOltEponStrobesParametersRequestBase, IMessageRequest, ICloneable, IEquatable<GetOltEponStrobesParametersRequest>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetOltEponStrobesParametersRequest"/> class.
        /// </summary>
        public GetOltEponStrobesParametersRequest()
      {
      }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetOltEponStrobesParametersRequest"/> class.
        /// </summary>
        /// <param name="port">Which port to act on</param>
        public GetOltEponStrobesParametersRequest(PortLabel port) : this()
      {
        // Port is the only field carried in the request. SendResult later compares it with the
        // response's Port.
        Port = port;
      }

        /// <summary>
        /// ID number of this message
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // Must match the ID that GetOltEponStrobesParametersDescriptor and the response use.
            // Changing it alone breaks the pairing of request and response.
            get { return 361; }
        }

        /// <summary>
        /// Attempts to send this message request to an OLT and returns the response (may be error).
        /// </summary>
        /// <param name="olt">OLT to send to</param>
        /// <returns>The result of the send operation</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is passed in so that the OLT reply is unpacked into it. The
            // wrapper does not throw on an OLT error, though its constructor can still throw on a
            // Port mismatch.
            return new SendResult(olt.Send(this, new GetOltEponStrobesParametersResponse()));
        }

        /// <summary>
        /// Sends this message to an OLT using the default timeout and returns the response.
        /// </summary>
        /// <returns>The response</returns>
        /// <exception cref="System.TimeoutException">If the send times out</exception>
        /// <exception cref="Ixnedex.Host.OltException">If the OLT itself signals an error</exception>
        public SendResult Send(OltCommunication olt)
        {
            // Send is TrySend followed by ThrowErrorExceptions. Errors that TrySend only records
            // become exceptions here.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Attempts to send this message request to an OLT using the specified timeout, and returns the response (may be error).
        /// </summary>
        /// <param name="olt">OLT to send to</param>
        /// <param name="timeout">How long to wait for the response</param>
        /// <returns>The result of the send operation</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltEponStrobesParametersResponse(), timeout));
        }

        /// <summary>
        /// Sends this message to an OLT using the specified timeout and returns the response.
        /// </summary>
        /// <param name="olt">OLT to send to</param>
        /// <param name="timeout">How long to wait for the response</param>
        /// <returns>The response</returns>
        /// <exception cref="System.TimeoutException">If the send times out</exception>
        /// <exception cref="Ixnedex.Host.OltException">If the OLT itself signals an error</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Attempts to send this message request to an OLT using the specified timeout, and returns the response (may be error).
        /// </summary>
        /// <param name="olt">OLT to send to</param>
        /// <param name="timeoutMs">How long to wait for the response, in ms</param>
        /// <returns>The result of the send operation</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltEponStrobesParametersResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends this message to an OLT using the specified timeout and returns the response.
        /// </summary>
        /// <param name="olt">OLT to send to</param>
        /// <param name="timeoutMs">How long to wait for the response, in ms</param>
        /// <returns>The response</returns>
        /// <exception cref="System.TimeoutException">If the send times out</exception>
        /// <exception cref="Ixnedex.Host.OltException">If the OLT itself signals an error</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Determines whether this request equals another one.
        /// </summary>
        /// <param name="other">The request to compare with</param>
        /// <returns>True if both requests hold the same values</returns>
        public bool Equals(GetOltEponStrobesParametersRequest other)
        {
            // The cast to object makes this a reference null check, so an overloaded == operator
            // is never invoked.
            if ((object)other == null)
            {
                return false;
            }
            // Equality is decided only by the base class's field comparison. This type adds no
            // state of its own.
            return base.Equals(other);
        }

        /// <summary>
        /// Writes this message to a binary stream.
        /// </summary>
        /// <param name="writer">Writer to write to</param>
        public override void Pack(BinaryWriter writer)
        {
            // The request adds nothing beyond the base fields, so its wire form is exactly the
            // base form.
            base.Pack(writer);
        }

        /// <summary>
        /// Reads this message from a binary stream.
        /// </summary>
        /// <param name="reader">Reader to read from</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the length of this message in bytes.
        /// </summary>
        /// <returns>The byte length</returns>
        public override int GetByteLength()
        {
            // The length must stay in step with Pack. Adding a field to Pack without adding it
            // here would misreport the size.
            int length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// Creates a copy of this request.
        /// </summary>
        /// <returns>The copy</returns>
        public GetOltEponStrobesParametersRequest Clone()
        {
            GetOltEponStrobesParametersRequest copy = new GetOltEponStrobesParametersRequest();
            // Port is cloned rather than shared, so editing the copy's Port leaves this request
            // unchanged.
            copy.Port = Port.Clone();
            return copy;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Converts this request to the matching set response.
        /// </summary>
        /// <returns>The set response</returns>
        public SetOltEponStrobesParametersResponse ToSetResponse()
        {
            // Only Port is carried over, because the request holds no strobe values. The other
            // fields of the set response keep their defaults.
            SetOltEponStrobesParametersResponse converted = new SetOltEponStrobesParametersResponse();
            converted.Port = Port.Clone();
            return converted;
        }


        /// <summary>
        /// Result of a send operation of this message
        /// </summary>
        /// <remarks>This class exists to provide strongly typed properties; because this class derives from
        /// <see cref="SendMessageResponse"/>, all the generic functionality of that base class is
        /// still available.</remarks>
        public class SendResult: SendMessageResponse
        {
            /// <summary>
            /// Wraps the generic send result and checks, on success only, that the reply is for the
            /// same port. A reply for another port raises IDFieldMismatchException instead of being
            /// returned as valid.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Response is null on failure, so the port check runs only when IsSuccess holds.
                // Otherwise it would dereference null.
                if (IsSuccess)
                {
                    if (!Request.Port.Equals(Response.Port))
                    {
                        throw new IDFieldMismatchException("ID field mismatch! Port value was " + Request.Port + ", is now " +
                            Response.Port);
                    }
                }
            }

            /// <summary>
            /// The request that was sent
            /// </summary>
            public new GetOltEponStrobesParametersRequest Request
            {
                // This cast holds only because TrySend always pairs this request type with its own
                // response type.
                get { return (GetOltEponStrobesParametersRequest)base.Request; }
            }

            /// <summary>
            /// The response to the request - will be null if some error occurred
            /// </summary>
            public new GetOltEponStrobesParametersResponse Response
            {
                get { return (GetOltEponStrobesParametersResponse)base.Response; }
            }
        }
    }
}
