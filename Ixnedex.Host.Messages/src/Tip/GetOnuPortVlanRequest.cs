using System;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Message 0x00cd
    /// </summary>
    public class GetOnuPortVlanRequest : GetOnuPortVlanRequestBase,
        Ixnedex.Host.MessageFramework.IMessageRequest,
        IEquatable<GetOnuPortVlanRequest>
    {
        #region Constructors

        /// <summary>
        /// Creates a new message with default settings.
        /// </summary>
        public GetOnuPortVlanRequest()
        {
        }

        /// <summary>
        /// Creates a message with the given values.
        /// </summary>
        public GetOnuPortVlanRequest(PortLabel onuPort)
            :this()
        {
            // OnuPort is declared in GetOnuPortVlanRequestBase, which is not a class shown here;
            // only this port value is set, so every other field keeps its default.
            OnuPort = onuPort;
        }

        #endregion

        #region Message Section

        /// <summary>
        /// The request and the response share this ID, 0x00cd; the descriptor registers the pair
        /// under that same number, so the three values must stay in step.
        /// </summary>
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID { get { return 
            0x00cd; } }

        #region SendResult classes

        /// <summary>
        /// Contains the request, and the response.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Runs after the send finishes. A successful reply for a different port is refused at
            /// once, so callers never receive data that belongs to some other port.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The port check is skipped when the send failed, because Response may then hold
                // nothing meaningful. Failed results reach the caller without this exception.
                if (IsSuccess && !Request.OnuPort.Equals(Response.OnuPort))
                {
                    throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException(String.Format(
                        "ID field mismatch! OnuPort value was {0}, is now {1}",
                        Request.OnuPort, Response.OnuPort));
                }
            }

            /// <summary>
            /// Gets the request message.
            /// </summary>
            public new GetOnuPortVlanRequest Request
            {
                // This cast is valid only because every TrySend overload passes this request
                // object to olt.Send.
                get { return (GetOnuPortVlanRequest)base.Request; }
            }

            /// <summary>
            /// Gets the response message.
            /// </summary>
            public new GetOnuPortVlanResponse Response
            {
                // Each TrySend overload passes in a fresh GetOnuPortVlanResponse, which is why
                // this cast succeeds.
                get { return (GetOnuPortVlanResponse)base.Response; }
            }
        }

        /// <summary>
        /// Attempts to send this request message, blocking until a response is received, or timing out.
        /// Does not throw any OltCommunication exceptions, check the status via the results properties.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            // Failures end up in the result rather than being thrown. A port mismatch on a
            // successful reply is the exception, since SendResult throws it.
            return new SendResult(olt.Send(this, new GetOnuPortVlanResponse()));
        }

        /// <summary>
        /// Attempts to send this request message, blocking until a response is received, or timing out.
        /// </summary>
        /// <exception cref="OltCommunicationLib.MessageTimedOutException" />
        /// <exception cref="OltCommunicationLib.UnhandledErrorResponseException" />
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            // Turns a timeout or an error reply into an exception. This is the only difference
            // between Send and TrySend.
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to send this request message, blocking until a response is received, or timing out.
        /// Does not throw any OltCommunication exceptions, check the status via the results properties.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuPortVlanResponse(), timeout));
        }

        /// <summary>
        /// Attempts to send this request message, blocking until a response is received, or timing out.
        /// </summary>
        /// <exception cref="OltCommunicationLib.MessageTimedOutException" />
        /// <exception cref="OltCommunicationLib.UnhandledErrorResponseException" />
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to send this request message, blocking until a response is received, or timing out.
        /// Does not throw any OltCommunication exceptions, check the status via the results properties.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // timeoutMs is given in milliseconds, while the overload above takes a TimeSpan; both
            // go straight through to olt.Send.
            return new SendResult(olt.Send(this, new GetOnuPortVlanResponse(), timeoutMs));
        }

        /// <summary>
        /// Attempts to send this request message, blocking until a response is received, or timing out.
        /// </summary>
        /// <exception cref="OltCommunicationLib.MessageTimedOutException" />
        /// <exception cref="OltCommunicationLib.UnhandledErrorResponseException" />
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion

        #endregion

        #region Equals

        public bool Equals(GetOnuPortVlanRequest other)
        {
            // The cast to object forces a reference null test, in case an == operator has been
            // overloaded on this type.
            if ((object)other == null) return false;
            // The base comparison decides equality, so any field that the base leaves out has no
            // effect on whether two requests are equal.
            return base.Equals(other);
        }

        #endregion

        #region Pack/Unpack functions

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region GetByteLength

        public override int GetByteLength()
        {
            // This class adds no fields, so its byte length is exactly the base length.
            int length = base.GetByteLength();
            return length;
        }

        #endregion

        #region Clone

        /// <summary>
        /// Creates a deep copy of the message and its contents, returning it as a GetOnuPortVlanRequest object
        /// </summary>
        public new GetOnuPortVlanRequest Clone()
        {
            GetOnuPortVlanRequest copy = new GetOnuPortVlanRequest();
            // The port is cloned so that a change made to the copy's OnuPort does not alter this
            // request.
            copy.OnuPort = OnuPort.Clone();
            return copy;
        }

        #region ICloneable Interface

        object System.ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #endregion

        #region Custom converter functions

        /// <summary>
        //// Creates a SetOnuPortVlanResponse from the current instance.
        /// </summary>
        public SetOnuPortVlanResponse ToSetResponse()
        {
            // Only the port is filled in, because the get request has no other values to pass on;
            // the remaining Set fields stay at their defaults.
            SetOnuPortVlanResponse response = new SetOnuPortVlanResponse();
            response.OnuPort = OnuPort.Clone();

            return response;
        }

        #endregion
    }
}
