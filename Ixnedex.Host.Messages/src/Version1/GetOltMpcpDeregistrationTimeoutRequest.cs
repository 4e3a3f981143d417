using System;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// This request has no fields of its own; everything it packs, compares and measures comes from
    /// the base class.
    /// </summary>
    public class GetOltMpcpDeregistrationTimeoutRequest : GetOltMpcpDeregistrationTimeoutRequestBase,
                                                          IMessageRequest, IMessagePart, IBytePackable,
                                                          IPackable, IHasByteLength,
                                                          ICloneable, IEquatable<GetOltMpcpDeregistrationTimeoutRequest>
    {
        public GetOltMpcpDeregistrationTimeoutRequest() : base()
        { }

        #region IMessageRequest Members

        ushort IMessagePart.MessageID
        {
            get { return GetOltMpcpDeregistrationTimeoutRequest.MessageID; }
        }

        /// <summary>
        /// Sends the request to the Olt, and returns the response and communication results.  Exceptions are not thrown for
        /// communication errors, so you must check the Error field in the returned object to make sure it is Error.SUCCESS.
        public SendResult TrySend(OltCommunication olt)
        {
            // The response instance passed here is what the connection fills, and SendResult
            // exposes it typed as GetOltMpcpDeregistrationTimeoutResponse.
            return new SendResult(olt.Send(this, new GetOltMpcpDeregistrationTimeoutResponse()));
        }

        /// <summary>
        /// Sends the request to the Olt using the passed OltCommunication object, and returns the response and errorcode.
        /// Throws an exception if an error occurs during comminications.
        /// </summary>
        /// <param name="olt">The OltCommunication object to use to talk to an Olt</param>
        /// <returns>GetOltMpcpDeregistrationTimeoutResponse from the Olt</returns>
        public SendResult Send(OltCommunication olt)
        {
            // This is the same as TrySend, except that errors recorded in the result are turned
            // into exceptions.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the request to the Olt using the passed OltCommunication object and specified timeout,
        /// and returns the response and communication results. Exceptions are not thrown for
        /// communication errors, so you must check the Error field in the returned object to make sure it is Error.SUCCESS.
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltMpcpDeregistrationTimeoutResponse(), timeout));
        }

        /// <summary>
        /// Sends the request to the Olt using the passed OltCommunication object and specified timeout,
        /// and returns the response and errorcode.  Throws an exception if an
        /// error occurs during comminications.
        /// </summary>
        /// <param name="olt">The OltCommunication object to use to talk to an Olt</param>
        /// <param name="timeout">The timeout to use for waiting for a response from the Olt</param>
        /// <returns>GetOltMpcpDeregistrationTimeoutResponse from the Olt</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the request to the Olt using the passed OltCommunication object and specified timeout (in milliseconds),
        /// and returns the response and communication results. Exceptions are not thrown for
        /// communication errors, so you must check the Error field in the returned object to make sure it is Error.SUCCESS.
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltMpcpDeregistrationTimeoutResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the request to the Olt using the passed OltCommunication object and specified timeout in milliseconds,
        /// and returns the response and errorcode.  Throws an exception if an
        /// error occurs during comminications.
        /// </summary>
        /// <param name="olt">The OltCommunication object to use to talk to an Olt</param>
        /// <param name="timeoutMs">The timeout in milliseconds to use for waiting for a response from the Olt</param>
        /// <returns>GetOltMpcpDeregistrationTimeoutResponse from the Olt</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion

        #region IEquatable<GetOltMpcpDeregistrationTimeoutRequest> Members

        public bool Equals(GetOltMpcpDeregistrationTimeoutRequest other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

        #endregion

        #region Message Operations

        /// <summary>
        /// Packs the object into a byte array using the passed BinaryWriter. This function is used by
        /// the OltCommunicationLib to construct a GetOltMpcpDeregistrationTimeoutRequest
        /// </summary>
        /// <param name="writer">the BinaryWriter used to pack the object</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the object from a byte array using the passed BinaryReader. This function is used by
        /// the OltCommunicationLib to deconstruct a GetOltMpcpDeregistrationTimeoutRequest
        /// </summary>
        /// <param name="reader">the BinaryReader used to unpack the object</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the length of the object when packed.
        /// </summary>
        /// <returns>the byte length of the object when packed</returns>
        public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();

            return byteLength;
        }

        /// <summary>
        /// There are no fields to copy, so a fresh instance is a complete copy.
        /// </summary>
        public GetOltMpcpDeregistrationTimeoutRequest Clone()
        {
            GetOltMpcpDeregistrationTimeoutRequest clone = new GetOltMpcpDeregistrationTimeoutRequest();

            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Creates a SetOltMpcpDeregistrationTimeoutResponse (the object returned by the companion SetOltMpcpDeregistrationTimeoutRequest), containing the same data as the request.
        /// </summary>
        /// <returns>theSetOltMpcpDeregistrationTimeoutResponse with the same data, to be used with Update() methods</returns>
        public SetOltMpcpDeregistrationTimeoutResponse ToSetResponse()
        {
            // The request carries no data, so the resulting response holds only default values.
            SetOltMpcpDeregistrationTimeoutResponse setResponse = new SetOltMpcpDeregistrationTimeoutResponse();

            return setResponse;
        }

        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Unlike the LACP result, this does no ID check because the request has no ID field.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            { }

            public new GetOltMpcpDeregistrationTimeoutRequest Request
            {
                get { return (GetOltMpcpDeregistrationTimeoutRequest)base.Request; }
            }

            /// <summary>
            /// The cast assumes the response is the one created in TrySend.
            /// </summary>
            public new GetOltMpcpDeregistrationTimeoutResponse Response
            {
                get { return (GetOltMpcpDeregistrationTimeoutResponse)base.Response; }
            }
        }
    }
}
