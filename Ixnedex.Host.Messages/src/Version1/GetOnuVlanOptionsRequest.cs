using System;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    #region MessageDefinition
    /// <summary>
    /// Request half of message 163; all field handling lives in the base class.
    /// </summary>
    public class GetOnuVlanOptionsRequest : GetOnuVlanOptionsRequestBase, IMessageRequest, ICloneable, IEquatable<GetOnuVlanOptionsRequest>
    {
        #region Constructors
        /// <summary>
        /// Default Constructor
        /// </summary>
        public GetOnuVlanOptionsRequest()
        { }
        /// <summary>
        /// Constructor initializing ID fields
        /// </summary>
        public GetOnuVlanOptionsRequest(MacAddress onu) : this()
        {
            // Sets only the ID field, which is the only field a request carries.
            Onu = onu;
        }
        #endregion

        #region IMessage Members

        /// <summary>
        /// Must match the ID registered in GetOnuVlanOptionsDescriptor.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 163; } }

        #endregion

        #region IMessageRequest Members
        /// <summary>
        /// Packages and sends the request message through the specified OltCommunication object.
        /// If there is an error, it will be recorded in the SendResult object.
        /// </summary>
        /// <param name="olt">The OltCommunication object to send the message with.</param>
        /// <returns>A SendResult object containing the response and results of the communication.</returns>
        public GetOnuVlanOptionsRequest.SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is handed to the send so the reply has a target to unpack
            // into.
            return new GetOnuVlanOptionsRequest.SendResult(olt.Send(this, new GetOnuVlanOptionsResponse()));
        }

        /// <summary>
        /// Packages and sends the request message through the specified OltCommunication object.
        /// If there is an error, an exception will be thrown.
        /// </summary>
        /// <param name="olt">The OltCommunication object to send the message with.</param>
        /// <returns>A SendResult object containing the response and results of the communication.</returns>
        public GetOnuVlanOptionsRequest.SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            // Send variants throw on error, while TrySend variants only record it in the result.
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Packages and sends the request message through the specified OltCommunication object with the specified response timeout.
        /// If there is an error, it will be recorded in the SendResult object.
        /// </summary>
        /// <param name="olt">The OltCommunication object to send the message with.</param>
        /// <param name="timeout">The amount of time to wait for a response from the host, before timing out.</param>
        /// <returns>A SendResult object containing the response and results of the communication.</returns>
        public GetOnuVlanOptionsRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // This overload takes the timeout as a TimeSpan instead of using the connection's
            // default.
            return new GetOnuVlanOptionsRequest.SendResult(olt.Send(this, new GetOnuVlanOptionsResponse(), timeout));
        }

        /// <summary>
        /// Packages and sends the request message through the specified OltCommunication object with the specified response timeout.
        /// </summary>
        /// <param name="olt">The OltCommunication object to send the message with.</param>
        /// <param name="timeout">The amount of time to wait for a response from the host, before timing out.</param>
        /// <returns>A SendResult object containing the response and results of the communication.</returns>
        public GetOnuVlanOptionsRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Packages and sends the request message through the specified OltCommunication object with the specified response timeout in milliseconds.
        /// If there is an error, it will be recorded in the SendResult object.
        /// </summary>
        /// <param name="olt">The OltCommunication object to send the message with.</param>
        /// <param name="timeoutMs">The amount of time to wait for a response from the host, in milliseconds.</param>
        /// <returns>A SendResult object containing the response and results of the communication.</returns>
        public GetOnuVlanOptionsRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // This overload takes the timeout in milliseconds instead of using the connection's
            // default.
            return new GetOnuVlanOptionsRequest.SendResult(olt.Send(this, new GetOnuVlanOptionsResponse(), timeoutMs));
        }

        /// <summary>
        /// Packages and sends the request message through the specified OltCommunication object with the specified response timeout in milliseconds.
        /// If there is an error, an exception will be thrown.
        /// </summary>
        /// <param name="olt">The OltCommunication object to send the message with.</param>
        /// <param name="timeoutMs">The amount of time to wait for a response from the host, in milliseconds.</param>
        /// <returns>A SendResult object containing the response and results of the communication.</returns>
        public GetOnuVlanOptionsRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion

        #region IEquatable<GetOnuVlanOptionsRequest> Members

        /// <summary>
        /// Indicates whether the current object's value is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// true if the current object value is equal to the other parameter; otherwise, false.
        /// </returns>
        public bool Equals(GetOnuVlanOptionsRequest other)
        {
            // ReSharper disable ConditionIsAlwaysTrueOrFalse
            if (ReferenceEquals(other, null))
                // ReSharper restore ConditionIsAlwaysTrueOrFalse
                return false;

            // Equality depends entirely on the fields defined in the base class.
            return base.Equals(other);
        }

        #endregion

        #region PackableBase<GetOnuVlanOptionsRequest> Members

        /// <summary>
        /// Packs the current object into the provided stream using the provided writer.
        /// </summary>
        /// <param name="writer">The writer to use to write values to the stream.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the stream to fill the current object using the provided reader.
        /// </summary>
        /// <param name="reader">The reader to use to read values from the stream.</param>
        /// <exception cref="MessageUnpackException">An error occurred while unpacking data.</exception>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Gets the length in bytes.
        /// </summary>
        /// <returns>The length of the current object in bytes.</returns>
        public override int GetByteLength()
        {
            int result = 0;

            // The whole length comes from the base class, since this type adds no fields of its
            // own.
            result += base.GetByteLength();

            return result;
        }

        #endregion

        #region Cloning
        /// <summary>
        /// Clones this instance.
        /// </summary>
        public GetOnuVlanOptionsRequest Clone()
        {
            var retv = new GetOnuVlanOptionsRequest();
            // Onu is the only field on the request, so copying it makes a complete clone.
            retv.Onu = Onu.Clone();
            return retv;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region Conversions
        
        /// <summary>
        /// Converts this message to its associated response message.
        /// </summary>
        /// <returns>An appropriate response message containing the ID fields from this request.</returns>
        public SetOnuVlanOptionsResponse ToSetResponse()
        {
            // Builds the matching set response from the ID field alone; the option fields keep
            // their defaults.
            var response = new SetOnuVlanOptionsResponse();
            response.Onu = Onu.Clone();
            return response;
        }
        #endregion

        #region SendResult Class

        /// <summary>
        /// Contains the response and any error conditions from a request message.
        /// </summary>
        public new class SendResult : SendMessageResponse
        {            /// <summary>
            /// Initializes a new instance of the <see cref="GetOnuVlanOptionsRequest.SendResult"/> class.
            /// </summary>
            /// <param name="result">The result.</param>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // A successful reply for a different ONU is treated as an error and throws from
                // the constructor, even on the TrySend path.
                if (IsSuccess && !Request.Onu.Equals(Response.Onu))
                    throw new IDFieldMismatchException(
                        String.Format("ID field mismatch! Onu value was {0}, is now {1}",
                            Request.Onu,
                            Response.Onu));
               }            /// <summary>
            /// Gets the original request message.
            /// </summary>
            public new GetOnuVlanOptionsRequest Request { get { return (GetOnuVlanOptionsRequest)base.Request; } }
            /// <summary>
            /// Gets the response from the OLT in response to the request.   This may be a non-success response.
            /// </summary>
            public new GetOnuVlanOptionsResponse Response { get { return (GetOnuVlanOptionsResponse)base.Response; } }
        }

        #endregion
        #endregion
    }
}
