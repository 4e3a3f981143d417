using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// A message with a request to program an ONU's gpio mode
    /// settings on the OLT.
    /// </summary>
    public class SetOnuGpioModeRequest :
        GetOnuGpioModeResponseBase,
        IMessageRequest,
        ICloneable,
        IEquatable<SetOnuGpioModeRequest>
    {
        #region Response message
        /// <summary>
        /// A specialized <see cref="SendMessageResponse"/> type allowing easier access to
        /// the strongly-typed request and response messages.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// A successful reply whose Onu differs from the request's is rejected with
            /// IDFieldMismatchException at construction.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if (this.IsSuccess)
                {
                    if (!this.Request.Onu.Equals(this.Response.Onu))
                        throw new IDFieldMismatchException(
                                String.Format(
                                        "ID field mismatch! Onu value was {0}, is now {1}",
                                        Request.Onu, Response.Onu
                                    )
                                );
                }
            }

            /// <value>The original strongly-typed request.</value>
            public new SetOnuGpioModeRequest Request
            {
                get
                {
                    return (SetOnuGpioModeRequest)base.Request;
                }
            }

            /// <value>The response from the OLT, or <b>null</b> if the message failed to send.</value>
            public new SetOnuGpioModeResponse Response
            {
                get
                {
                    return (SetOnuGpioModeResponse)base.Response;
                }
            }
        }
        #endregion

        #region IMessageRequest (sending) members
        #region IMessagePart Members

        /// <summary>The identification number of this message type (92).</summary>
        ushort IMessagePart.MessageID
        {
            // Same number as SetOnuGpioModeResponse and the descriptor; they must stay in step for
            // replies to be paired.
            get { return 92; }
        }

        #endregion

        /// <summary>
        /// Sends the request and returns a message indicating the results of the send attempt.
        /// </summary>
        /// <param name="olt">The OLT communication channel to use for sending the message.</param>
        /// <returns>The results of attempting to send the message.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // Failures are carried in the result instead of thrown; Send is the form that throws.
            return new SendResult(
                    olt.Send(this, new SetOnuGpioModeResponse())
                );
        }

        /// <summary>
        /// Sends the request and returns a message indicating the results of the send attempt.
        /// <para><b>Exceptions:</b></para>
        /// <list>
        /// <item><description><see cref="IDFieldMismatchException"/> - if the response was identified properly
        /// but contained different id field values.</description></item>
        /// <item><description><see cref="MessageSendTimeout"/> - if the response timed out.</description></item>
        /// <item><description><see cref="MessageSendTransportFailure"/> - if an error occurred that prevented
        /// the request from being sent, or response received.</description></item>
        /// </list>
        /// </summary>
        /// <param name="olt">The OLT communication channel to use for sending the message.</param>
        /// <returns>The results of attempting to send the message.</returns>
        public SendResult Send(OltCommunication olt)
        {
            SendResult rslt = TrySend(olt);
            rslt.ThrowErrorExceptions();
            return rslt;
        }


        /// <summary>
        /// Sends the request and returns a message indicating the results of the send attempt.
        /// </summary>
        /// <param name="olt">The OLT communication channel to use for sending the message.</param>
        /// <param name="timeout">The amount of time to wait for a response.</param>
        /// <returns>The results of attempting to send the message.</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(
                    olt.Send(this, new SetOnuGpioModeResponse(), timeout)
                );
        }

        /// <summary>
        /// Sends the request and returns a message indicating the results of the send attempt.
        /// <para><b>Exceptions:</b></para>
        /// <list>
        /// <item><description><see cref="IDFieldMismatchException"/> - if the response was identified properly
        /// but contained different id field values.</description></item>
        /// <item><description><see cref="MessageSendTimeout"/> - if the response timed out.</description></item>
        /// <item><description><see cref="MessageSendTransportFailure"/> - if an error occurred that prevented
        /// the request from being sent, or response received.</description></item>
        /// </list>
        /// </summary>
        /// <param name="olt">The OLT communication channel to use for sending the message.</param>
        /// <param name="timeout">The amount of time to wait for a response.</param>
        /// <returns>The results of attempting to send the message.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult rslt = TrySend(olt, timeout);
            rslt.ThrowErrorExceptions();
            return rslt;
        }


        /// <summary>
        /// Sends the request and returns a message indicating the results of the send attempt.
        /// </summary>
        /// <param name="olt">The OLT communication channel to use for sending the message.</param>
        /// <param name="timeoutMs">The amount of time (in milliseconds) to wait for a response.</param>
        /// <returns>The results of attempting to send the message.</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(
                    olt.Send(this, new SetOnuGpioModeResponse(), timeoutMs)
                );
        }

        /// <summary>
        /// Sends the request and returns a message indicating the results of the send attempt.
        /// <para><b>Exceptions:</b></para>
        /// <list>
        /// <item><description><see cref="IDFieldMismatchException"/> - if the response was identified properly
        /// but contained different id field values.</description></item>
        /// <item><description><see cref="MessageSendTimeout"/> - if the response timed out.</description></item>
        /// <item><description><see cref="MessageSendTransportFailure"/> - if an error occurred that prevented
        /// the request from being sent, or response received.</description></item>
        /// </list>
        /// </summary>
        /// <param name="olt">The OLT communication channel to use for sending the message.</param>
        /// <param name="timeoutMs">The amount of time (in milliseconds) to wait for a response.</param>
        /// <returns>The results of attempting to send the message.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult rslt = TrySend(olt, timeoutMs);
            rslt.ThrowErrorExceptions();
            return rslt;
        }
        #endregion

        #region Interfaces / Inheritance
        #region IEquatable<SetOnuGpioModeRequest> Members

        /// <inheritdoc />
        public bool Equals(SetOnuGpioModeRequest other)
        {
            if (other == null)
                return false;

            // Have the base compare itself
            return (
                    base.Equals(other)
                );
        }

        #endregion


        #region IBytePackable Members

        /// <inheritdoc />
        public override void Pack(BinaryWriter writer)
        {
            // Pack the base fields
            base.Pack(writer);
        }

        /// <inheritdoc />
        public override void Unpack(BinaryReader reader)
        {
            // Unpack the base fields
            base.Unpack(reader);
        }

        #endregion


        #region IByteLengthable Members

        /// <summary>Calculates and returns the value for the field/value's size in bytes.</summary>
        /// <returns>The size of the field/value when packed as an array of
        /// bytes.</returns>
        public override int GetByteLength()
        {
            int size = base.GetByteLength();

            return size;
        }

        #endregion


        #region ICloneable Members

        /// <summary>Creates a new object that is a copy of this instance.</summary>
        /// <returns>A new instance copied from this instance.</returns>
        public SetOnuGpioModeRequest Clone()
        {
            var clonedObj = new SetOnuGpioModeRequest();

            // Onu is cloned so the copy does not share it; Alerts is a value type and is copied
            // directly.
            clonedObj.Onu = this.Onu.Clone();
            clonedObj.Alerts = this.Alerts;

            return clonedObj;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
        #endregion
        #endregion

        /// <summary>
        /// Generates a message instance of the expected response type
        /// with matching identifier information.
        /// </summary>
        /// <returns>A response instance with matching identifier information.</returns>
        public GetOnuGpioModeResponse ToGetResponse()
        {
            var response = new GetOnuGpioModeResponse();

            // Gives the response side of message 91 the same Onu and Alerts this request sets.
            response.Onu = this.Onu.Clone();
            response.Alerts = this.Alerts;

            return response;
        }
        #region Constructors

        /// <summary>Creates an empty request instance.</summary>
        public SetOnuGpioModeRequest() { }


        /// <summary>Creates a request with all of the fields set to the specified values.</summary>
        public SetOnuGpioModeRequest(MacAddress onu, UInt32 alerts) :
            this()
        {
            // Goes through the setters, so any checks and change events they carry apply.
            this.Onu = onu;
            this.Alerts = alerts;
        }
        #endregion
    }

    /// <summary>
    /// A message with the response from the OLT after programming an ONU's gpio mode
    /// settings.
    /// </summary>
    public class SetOnuGpioModeResponse :
        GetOnuGpioModeRequestBase,
        IMessageResponse,
        ICloneable,
        IEquatable<SetOnuGpioModeResponse>
    {
        #region Interfaces / Inheritance
        #region IMessagePart Members

        /// <summary>The identification number of this message type (92).</summary>
        ushort IMessagePart.MessageID
        {
            get { return 92; }
        }

        #endregion

        #region IEquatable<SetOnuGpioModeResponse> Members

        /// <inheritdoc />
        public bool Equals(SetOnuGpioModeResponse other)
        {
            if (other == null)
                return false;

            // Have the base compare itself
            return (
                    base.Equals(other)
                );
        }

        #endregion


        #region IBytePackable Members

        /// <inheritdoc />
        public override void Pack(BinaryWriter writer)
        {
            // Pack the base fields
            base.Pack(writer);
        }

        /// <inheritdoc />
        public override void Unpack(BinaryReader reader)
        {
            // Unpack the base fields
            base.Unpack(reader);
        }

        #endregion


        #region IByteLengthable Members

        /// <summary>Calculates and returns the value for the field/value's size in bytes.</summary>
        /// <returns>The size of the field/value when packed as an array of
        /// bytes.</returns>
        public override int GetByteLength()
        {
            int size = base.GetByteLength();

            return size;
        }

        #endregion


        #region ICloneable Members

        /// <summary>Creates a new object that is a copy of this instance.</summary>
        /// <returns>A new instance copied from this instance.</returns>
        public SetOnuGpioModeResponse Clone()
        {
            var clonedObj = new SetOnuGpioModeResponse();

            clonedObj.Onu = this.Onu.Clone();

            return clonedObj;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
        #endregion
        #endregion

        /// <summary>
        /// Generates a message instance of the expected request type
        /// with matching identifier information.
        /// </summary>
        /// <returns>A request instance with matching identifier information.</returns>
        public GetOnuGpioModeRequest ToGetRequest()
        {
            var response = new GetOnuGpioModeRequest();

            // Builds the message 91 request for the same Onu, so the mode can be read back.
            response.Onu = this.Onu.Clone();

            return response;
        }
    }
}
