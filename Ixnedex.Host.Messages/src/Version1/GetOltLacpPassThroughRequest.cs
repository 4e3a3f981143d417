using System;
using System.IO;

using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetOltLacpPassThroughRequest : GetOltLacpPassThroughRequestBase,
                                                IMessageRequest, IMessagePart, IBytePackable,
                                                IPackable, IHasByteLength,
                                                ICloneable, IEquatable<GetOltLacpPassThroughRequest>
    {
        public GetOltLacpPassThroughRequest() : base()
        { }

        /// <summary>
        /// Target is the port the setting applies to, and the response must echo it back.
        /// </summary>
        public GetOltLacpPassThroughRequest(PortLabel target)
            : this()
        {
            this.Target = target;
        }

        #region IMessageRequest Members

        ushort IMessagePart.MessageID
        {
            get { return GetOltLacpPassThroughRequest.MessageID; }
        }

        /// <summary>
        /// Sends the request to the Olt, and returns the response and communication results.  Exceptions are not thrown for
        /// communication errors, so you must check the Error field in the returned object to make sure it is Error.SUCCESS.
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOltLacpPassThroughResponse()));
        }

        /// <summary>
        /// Sends the request to the Olt using the passed OltCommunication object, and returns the response and errorcode.
        /// Throws an exception if an error occurs during comminications.
        /// </summary>
        /// <param name="olt">The OltCommunication object to use to talk to an Olt</param>
        /// <returns>GetOltLacpPassThroughResponse from the Olt</returns>
        public SendResult Send(OltCommunication olt)
        {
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
            return new SendResult(olt.Send(this, new GetOltLacpPassThroughResponse(), timeout));
        }

        /// <summary>
        /// Sends the request to the Olt using the passed OltCommunication object and specified timeout,
        /// and returns the response and errorcode.  Throws an exception if an
        /// error occurs during comminications.
        /// </summary>
        /// <param name="olt">The OltCommunication object to use to talk to an Olt</param>
        /// <param name="timeout">The timeout to use for waiting for a response from the Olt</param>
        /// <returns>GetOltLacpPassThroughResponse from the Olt</returns>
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
            return new SendResult(olt.Send(this, new GetOltLacpPassThroughResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the request to the Olt using the passed OltCommunication object and specified timeout in milliseconds,
        /// and returns the response and errorcode.  Throws an exception if an
        /// error occurs during comminications.
        /// </summary>
        /// <param name="olt">The OltCommunication object to use to talk to an Olt</param>
        /// <param name="timeoutMs">The timeout in milliseconds to use for waiting for a response from the Olt</param>
        /// <returns>GetOltLacpPassThroughResponse from the Olt</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion

        #region IEquatable<GetOltLacpPassThroughRequest> Members

        public bool Equals(GetOltLacpPassThroughRequest other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

        #endregion

        #region Message Operations

        /// <summary>
        /// Packs the object into a byte array using the passed BinaryWriter. This function is used by
        /// the OltCommunicationLib to construct a GetOltLacpPassThroughRequest
        /// </summary>
        /// <param name="writer">the BinaryWriter used to pack the object</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the object from a byte array using the passed BinaryReader. This function is used by
        /// the OltCommunicationLib to deconstruct a GetOltLacpPassThroughRequest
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

        public GetOltLacpPassThroughRequest Clone()
        {
            GetOltLacpPassThroughRequest clone = new GetOltLacpPassThroughRequest();
            // Target is cloned so the copy does not share the port label with the original.
            clone.Target = this.Target.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Creates a SetOltLacpPassThroughResponse (the object returned by the companion SetOltLacpPassThroughRequest), containing the same data as the request.
        /// </summary>
        /// <returns>theSetOltLacpPassThroughResponse with the same data, to be used with Update() methods</returns>
        public SetOltLacpPassThroughResponse ToSetResponse()
        {
            SetOltLacpPassThroughResponse setResponse = new SetOltLacpPassThroughResponse();
            // Target is cloned so the response does not share the port label with this request.
            setResponse.Target = this.Target.Clone();
            return setResponse;
        }

        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// After a successful send, a response for a different Target throws instead of
            /// returning mismatched data. Failed sends skip this check, since their Response may
            /// not be filled in.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Ensure request and response ID fields match
                if (base.IsSuccess && !this.Request.Target.Equals(this.Response.Target))
                {
                    throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}",Request.Target,Response.Target));
                }
            }

            public new GetOltLacpPassThroughRequest Request
            {
                get { return (GetOltLacpPassThroughRequest)base.Request; }
            }

            public new GetOltLacpPassThroughResponse Response
            {
                get { return (GetOltLacpPassThroughResponse)base.Response; }
            }
        }
    }
}
