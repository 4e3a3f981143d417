using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Delete TELBEZO ONU classification rules
    /// </summary>
    /// <remarks>
    /// Delete TELBEZO ONU classification rules. Up to 32 rules can be supported for a port. Rules also
    /// need to be allocated in a nested sorted way in order to pass the entity’s logic test in
    /// sorting the rules. Please refer to chapter 60 of IEEE 802.3ah specification for rules
    /// attributes and referred forwarding actions and notification. When user creates the
    /// classification rule table (TargetPort.Port == 0), any existing low-level classification rule
    /// table previously created on that port shall be automatically deleted.
    /// </remarks>
    public class DeleteTelbezoOnuClassificationRequest :
        GetTelbezoOnuClassificationResponseBase, IMessageRequest,
        System.ICloneable, System.IEquatable<DeleteTelbezoOnuClassificationRequest>
    {
        /// <summary>
        /// Default DeleteTelbezoOnuClassificationRequest Constructor
        /// </summary>
        public DeleteTelbezoOnuClassificationRequest() { }
        /// <summary>
        /// Use-all parameters constructor
        /// </summary>
        public DeleteTelbezoOnuClassificationRequest(
            TelbezoOnuPortLabel targetPort,
            IEnumerable<TelbezoOnuClassifRule> rules)
            : this()
        {
            this.TargetPort = targetPort;
            this.Rules.AddRange(rules);
        }
        /// <summary>
        /// Use-all parameters constructor
        /// </summary>
        public DeleteTelbezoOnuClassificationRequest(
            TelbezoOnuPortLabel targetPort,
            params TelbezoOnuClassifRule[] rules)
            : this()
        {
            this.TargetPort = targetPort;
            this.Rules.AddRange(rules);
        }

        #region IMessagePart.MessageID Getter
        UInt16 IMessagePart.MessageID
        {
            get
            {
                // The same ID is used by DeleteTelbezoOnuClassificationResponse, so a request and its
                // reply share one ID.
                return 311;
            }
        }
        #endregion
        #region TrySend/Send Methods
        /// <summary>
        /// Send this message to the OLT.
        /// <remarks>
        /// This instance will be the <see cref="OltCommunicationLib.SendMessageResponse.Request"/>. If the message is
        /// sent successfully, the response will be an instance
        /// of the class <see cref="DeleteTelbezoOnuClassificationResponse"/>.
        /// </remarks>
        /// </summary>
        /// <param name="olt">The OltCommunication object to send this message from.</param>
        /// <returns>
        /// The <see cref="SendResult"/> of the attempt to send this message, containing:
        /// <list type="bullet">
        /// <item><description>
        ///     the original <see cref="DeleteTelbezoOnuClassificationRequest"/> sent to the OLT as
        ///     <see cref="DeleteTelbezoOnuClassificationRequest.SendResult.Request"/></description></item>
        /// <item><description>
        ///     the received response <see cref="DeleteTelbezoOnuClassificationResponse"/> from the OLT
        ///     or null if no response as
        ///     <see cref="DeleteTelbezoOnuClassificationRequest.SendResult.Response"/></description></item>
        /// <item><description>
        ///     the <see cref="OltCommunicationLib.SendResults"/> returned from
        ///     <see cref="OltCommunicationLib.OltCommunication"/>'s Send as
        ///     <see cref="DeleteTelbezoOnuClassificationRequest.SendResult.SendResults"/></description></item>
        /// </list>
        /// <remarks>
        /// It also supports auto-casting to any of these properties if the specific property of
        /// interest is to be kept and the rest are not needed.
        /// </remarks>
        /// </returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // An empty response object is handed to Send to be filled in; the SendResult
            // constructor then checks that the reply's TargetPort matches the request's.
            return new SendResult(olt.Send(this, new DeleteTelbezoOnuClassificationResponse()));
        }

        /// <summary>
        /// Send this message to the OLT. Throws a message exception if an error occurs.
        /// <remarks>
        /// This instance will be the <see cref="OltCommunicationLib.SendMessageResponse.Request"/>. If the message is
        /// sent successfully, the response will be an instance
        /// of the class <see cref="DeleteTelbezoOnuClassificationResponse"/>.
        /// </remarks>
        /// </summary>
        /// <param name="olt">The OltCommunication object to send this message from.</param>
        /// <returns>
        /// The <see cref="SendResult"/> of the attempt to send this message, containing:
        /// <list type="bullet">
        /// <item><description>
        ///     the original <see cref="DeleteTelbezoOnuClassificationRequest"/> sent to the OLT as
        ///     <see cref="DeleteTelbezoOnuClassificationRequest.SendResult.Request"/></description></item>
        /// <item><description>
        ///     the received response <see cref="DeleteTelbezoOnuClassificationResponse"/> from the OLT
        ///     or null if no response as
        ///     <see cref="DeleteTelbezoOnuClassificationRequest.SendResult.Response"/></description></item>
        /// <item><description>
        ///     the <see cref="OltCommunicationLib.SendResults"/> returned from
        ///     <see cref="OltCommunicationLib.OltCommunication"/>'s Send as
        ///     <see cref="DeleteTelbezoOnuClassificationRequest.SendResult.SendResults"/></description></item>
        /// </list>
        /// <remarks>
        /// It also supports auto-casting to any of these properties if the specific property of
        /// interest is to be kept and the rest are not needed.
        /// </remarks>
        /// </returns>
        /// <exception cref="MessageException">Thrown if internal <see cref="OltCommunication"/>
        /// cannot complete or encounters an error, includes any MessageIDFieldMismatches when
        /// parsing the response.</exception>
        public SendResult Send(OltCommunication olt)
        {
            SendResult results = TrySend(olt);
            // Turns any error recorded in the result into an exception, then returns the same
            // result.
            results.ThrowErrorExceptions();
            return results;
        }

        /// <summary>
        /// Send this message to the OLT with a specific timeout.
        /// <remarks>
        /// This instance will be the <see cref="OltCommunicationLib.SendMessageResponse.Request"/>.
        /// If the message is sent successfully, the response will be an instance
        /// of the class <see cref="DeleteTelbezoOnuClassificationResponse"/>.
        /// </remarks>
        /// </summary>
        /// <param name="olt">The OltCommunication object to send this message from.</param>
        /// <param name="timeout">The timeout of the send.</param>
        /// <returns>
        /// The <see cref="SendResult"/> of the attempt to send this message, containing:
        /// <list type="bullet">
        /// <item><description>
        ///     the original <see cref="DeleteTelbezoOnuClassificationRequest"/> sent to the OLT as
        ///     <see cref="DeleteTelbezoOnuClassificationRequest.SendResult.Request"/></description></item>
        /// <item><description>
        ///     the received response <see cref="DeleteTelbezoOnuClassificationResponse"/> from the OLT
        ///     or null if no response as
        ///     <see cref="DeleteTelbezoOnuClassificationRequest.SendResult.Response"/></description></item>
        /// <item><description>
        ///     the <see cref="OltCommunicationLib.SendResults"/> returned from
        ///     <see cref="OltCommunicationLib.OltCommunication"/>'s Send as
        ///     <see cref="DeleteTelbezoOnuClassificationRequest.SendResult.SendResults"/></description></item>
        /// </list>
        /// <remarks>
        /// It also supports auto-casting to any of these properties if the specific property of
        /// interest is to be kept and the rest are not needed.
        /// </remarks>
        /// </returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as TrySend(olt), except the wait for a reply is bounded by the given timeout.
            return new SendResult(olt.Send(this, new DeleteTelbezoOnuClassificationResponse(), timeout));
        }

        /// <summary>
        /// Send this message to the OLT with a specific timeout. Throws
        /// a message exception if an error occurs.
        /// <remarks>
        /// This instance will be the <see cref="OltCommunicationLib.SendMessageResponse.Request"/>.
        /// If the message is sent successfully, the response will be an instance
        /// of the class <see cref="DeleteTelbezoOnuClassificationResponse"/>.
        /// </remarks>
        /// </summary>
        /// <param name="olt">The OltCommunication object to send this message from.</param>
        /// <param name="timeout">The timeout of the send.</param>
        /// <returns>
        /// The <see cref="SendResult"/> of the attempt to send this message, containing:
        /// <list type="bullet">
        /// <item><description>
        ///     the original <see cref="DeleteTelbezoOnuClassificationRequest"/> sent to the OLT as
        ///     <see cref="DeleteTelbezoOnuClassificationRequest.SendResult.Request"/></description></item>
        /// <item><description>
        ///     the received response <see cref="DeleteTelbezoOnuClassificationResponse"/> from the OLT
        ///     or null if no response as
        ///     <see cref="DeleteTelbezoOnuClassificationRequest.SendResult.Response"/></description></item>
        /// <item><description>
        ///     the <see cref="OltCommunicationLib.SendResults"/> returned from
        ///     <see cref="OltCommunicationLib.OltCommunication"/>'s Send as
        ///     <see cref="DeleteTelbezoOnuClassificationRequest.SendResult.SendResults"/></description></item>
        /// </list>
        /// <remarks>
        /// It also supports auto-casting to any of these properties if the specific property of
        /// interest is to be kept and the rest are not needed.
        /// </remarks>
        /// </returns>
        /// <exception cref="MessageException">Thrown if internal <see cref="OltCommunication"/>
        /// cannot complete or encounters an error, includes any MessageIDFieldMismatches when
        /// parsing the response.</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult results = TrySend(olt, timeout);
            results.ThrowErrorExceptions();
            return results;
        }

        /// <summary>
        /// Send this message to the OLT with a specific timeout in milliseconds.
        /// <remarks>
        /// This instance will be the <see cref="OltCommunicationLib.SendMessageResponse.Request"/>.
        /// If the message is sent successfully, the response will be an instance
        /// of the class <see cref="DeleteTelbezoOnuClassificationResponse"/>.
        /// </remarks>
        /// </summary>
        /// <param name="olt">The OltCommunication object to send this message from.</param>
        /// <param name="timeoutMs">The timeout of the send in milliseconds.</param>
        /// <returns>
        /// The <see cref="SendResult"/> of the attempt to send this message, containing:
        /// <list type="bullet">
        /// <item><description>
        ///     the original <see cref="DeleteTelbezoOnuClassificationRequest"/> sent to the OLT as
        ///     <see cref="DeleteTelbezoOnuClassificationRequest.SendResult.Request"/></description></item>
        /// <item><description>
        ///     the received response <see cref="DeleteTelbezoOnuClassificationResponse"/> from the OLT
        ///     or null if no response as
        ///     <see cref="DeleteTelbezoOnuClassificationRequest.SendResult.Response"/></description></item>
        /// <item><description>
        ///     the <see cref="OltCommunicationLib.SendResults"/> returned from
        ///     <see cref="OltCommunicationLib.OltCommunication"/>'s Send as
        ///     <see cref="DeleteTelbezoOnuClassificationRequest.SendResult.SendResults"/></description></item>
        /// </list>
        /// <remarks>
        /// It also supports auto-casting to any of these properties if the specific property of
        /// interest is to be kept and the rest are not needed.
        /// </remarks>
        /// </returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Same as TrySend(olt), with the timeout given in milliseconds.
            return new SendResult(olt.Send(this, new DeleteTelbezoOnuClassificationResponse(), timeoutMs));
        }

        /// <summary>
        /// Send this message to the OLT with a specific timeout in milliseconds. Throws
        /// a message exception if an error occurs.
        /// <remarks>
        /// This instance will be the <see cref="OltCommunicationLib.SendMessageResponse.Request"/>.
        /// If the message is sent successfully, the response will be an instance
        /// of the class <see cref="DeleteTelbezoOnuClassificationResponse"/>.
        /// </remarks>
        /// </summary>
        /// <param name="olt">The OltCommunication object to send this message from.</param>
        /// <param name="timeoutMs">The timeout of the send in milliseconds.</param>
        /// <returns>
        /// The <see cref="SendResult"/> of the attempt to send this message, containing:
        /// <list type="bullet">
        /// <item><description>
        ///     the original <see cref="DeleteTelbezoOnuClassificationRequest"/> sent to the OLT as
        ///     <see cref="DeleteTelbezoOnuClassificationRequest.SendResult.Request"/></description></item>
        /// <item><description>
        ///     the received response <see cref="DeleteTelbezoOnuClassificationResponse"/> from the OLT
        ///     or null if no response as
        ///     <see cref="DeleteTelbezoOnuClassificationRequest.SendResult.Response"/></description></item>
        /// <item><description>
        ///     the <see cref="OltCommunicationLib.SendResults"/> returned from
        ///     <see cref="OltCommunicationLib.OltCommunication"/>'s Send as
        ///     <see cref="DeleteTelbezoOnuClassificationRequest.SendResult.SendResults"/></description></item>
        /// </list>
        /// <remarks>
        /// It also supports auto-casting to any of these properties if the specific property of
        /// interest is to be kept and the rest are not needed.
        /// </remarks>
        /// </returns>
        /// <exception cref="MessageException">Thrown if internal <see cref="OltCommunication"/>
        /// cannot complete or encounters an error, includes any MessageIDFieldMismatches when
        /// parsing the response.</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult results = TrySend(olt, timeoutMs);
            results.ThrowErrorExceptions();
            return results;
        }
        #endregion

        /// <summary>
        /// The result of sending a DeleteTelbezoOnuClassificationRequest.
        /// </summary>
        /// <remarks>
        /// This is, for the most part, equivalent to a
        /// <see cref="OltCommunicationLib.SendMessageResponse"/> of the appropriate type. Use it
        /// interchangeably, or just continue enjoying auto-cast magic.
        /// </remarks>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            #region SendResult Constructor
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // A successful reply for a different port than the one asked about is turned into
                // an IDFieldMismatchException, so callers never see a response for another port as
                // a success.
                if (this.IsSuccess
                    && !this.Request.TargetPort.Equals(this.Response.TargetPort))
                    throw new IDFieldMismatchException(
                        string.Format("ID field mismatch! TargetPort value was {0}, is now {1}",
                            this.Request.TargetPort,
                            this.Response.TargetPort
                        )
                    );
            }
            #endregion

            #region Property Accessors
            /// <summary>
            /// For convenience, equivalent to base.Request as a
            /// DeleteTelbezoOnuClassificationRequest
            /// </summary>
            public new DeleteTelbezoOnuClassificationRequest Request
            {
                get
                {
                    // Safe to cast because TrySend always passes this request type to Send.
                    return (DeleteTelbezoOnuClassificationRequest)base.Request;
                }
            }
            /// <summary>
            /// For convenience, equivalent to base.Response as a
            /// DeleteTelbezoOnuClassificationResponse
            /// </summary>
            public new DeleteTelbezoOnuClassificationResponse Response
            {
                get
                {
                    // Cast to the response type that TrySend supplied; on failure Response may be
                    // null.
                    return (DeleteTelbezoOnuClassificationResponse)base.Response;
                }
            }
            #endregion
        }

        #region System.IEquatable<DeleteTelbezoOnuClassificationRequest> Methods
        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">A object to compare with this object.</param>
        /// <returns>
        /// true if the current object is equal to the other parameter; otherwise, false.
        /// </returns>
        public bool Equals(DeleteTelbezoOnuClassificationRequest other)
        {
            if (other == null)
                return false;
            // Equality rests wholly on the base: same port and the same rule entries.
            return base.Equals(other);
        }
        #endregion

        #region PackableBase Methods
        /// <summary>Packs this instance into a BinaryWriter.</summary>
        /// <param name="writer">The BinaryWriter to write this value into.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>Unpacks a BinaryReader into this instance.</summary>
        /// <param name="reader">The BinaryReader to read a value from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        #region IHasByteLength Methods
        /// <summary>
        /// GetByteLength method
        /// </summary>
        /// <returns>The Length of the packed object</returns>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }
        #endregion

        #region System.ICloneable Method
        /// <summary>
        /// Deep clones the object
        /// </summary>
        /// <returns>A deep clone of the object</returns>
        public DeleteTelbezoOnuClassificationRequest Clone()
        {
            DeleteTelbezoOnuClassificationRequest clone = new DeleteTelbezoOnuClassificationRequest();
            // The port and rules are cloned so the copy can be changed without touching this
            // request.
            clone.TargetPort = base.TargetPort.Clone();
            clone.Rules = base.Rules.Clone();
            return clone;
        }
        object System.ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region Create Response from Request Methods
        /// <summary>
        /// Creates a new GetTelbezoOnuClassificationResponse from this instance.
        /// <remarks>
        /// Confirm that the request/response class hierarchy makes this function reasonable.
        /// </remarks>
        /// </summary>
        /// <returns>A GetTelbezoOnuClassificationResponse which matches this instance.</returns>
        public GetTelbezoOnuClassificationResponse ToGetResponse()
        {
            GetTelbezoOnuClassificationResponse response = new GetTelbezoOnuClassificationResponse();
            response.TargetPort = this.TargetPort.Clone();
            // The rules are cloned as they are; the target response must accept a list with the
            // same bounds, or its Rules setter throws.
            response.Rules = this.Rules.Clone();
            return response;
        }
        #region Explicit Request/Response Switching
        #endregion

        /// <summary>
        /// Creates a new AddTelbezoOnuClassificationRequest from this instance.
        /// <remarks>
        /// Confirm that the request/response class hierarchy makes this function reasonable.
        /// </remarks>
        /// </summary>
        public AddTelbezoOnuClassificationRequest ToAddRequest()
        {
            AddTelbezoOnuClassificationRequest request = new AddTelbezoOnuClassificationRequest();
            request.TargetPort = this.TargetPort.Clone();
            // An add request built from a delete request for the same port and the same rules, for
            // example to undo a deletion.
            request.Rules = this.Rules.Clone();
            return request;
        }
        #endregion
    }
}
