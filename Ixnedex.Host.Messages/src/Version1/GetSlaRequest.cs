#region Using Directives

using System;
using System.IO;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// 0x0071: GetSla request<BR>Get current SLA setting</BR>
    /// </summary>
    public class GetSlaRequest : SetSlaResponseBase, IMessageRequest, ICloneable, IEquatable<GetSlaRequest>
    {
        /// <summary>
        /// Empty constructor
        /// </summary>
        public GetSlaRequest() : base() { }

        /// <summary>
        /// Constructor with simple arguments
        /// </summary>
        public GetSlaRequest(OltQueueLabel target, Direction dir)
            : this()
        {
            // Setting through the properties keeps the null check on Target and the change
            // notifications.
            this.Target = target;
            this.Dir = dir;
        }

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get
            {
                return 0x0071;
            }
        }

        #endregion


        #region ISendable Members

        /// <summary>
        /// Attempts to send this request to the OLT.
        /// </summary>
        /// <param name="olt">The OLT to send this message to</param>
        /// <returns>The send result</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh GetSlaResponse is passed in for the reply to be unpacked into; SendResult
            // then checks that its ID fields match the request.
            return new SendResult(
                olt.Send(
                    this,
                    new GetSlaResponse()));
        }

        /// <summary>
        /// Sends this request to the OLT.
        /// </summary>
        /// <param name="olt">The OLT to send this message to</param>
        /// <exception cref="MessageErrorResponseException">The OLT returned an error message</exception>
        /// <exception cref="PacketException">An error occured assembling the packet</exception>
        /// <exception cref="Timeout">The OLT did not respond within the configured time</exception>
        /// <returns>The send result</returns>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);

            // Differs from TrySend only in that error results become exceptions here, not left in
            // the result.
            result.ThrowErrorExceptions();

            return result;
        }


        /// <summary>
        /// Attempts to send this request to the OLT
        /// </summary>
        /// <param name="olt">The OLT to send this message to</param>
        /// <param name="timeout">The length of time to wait for the response</param>
        /// <returns>The send result</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(
                olt.Send(
                    this,
                    new GetSlaResponse(),
                    timeout));
        }

        /// <summary>
        /// Sends this request to the OLT
        /// </summary>
        /// <param name="olt">The OLT to send this message to</param>
        /// <exception cref="MessageErrorResponseException">The OLT returned an error message</exception>
        /// <exception cref="PacketException">An error occured assembling the packet</exception>
        /// <exception cref="Timeout">The OLT did not respond within the configured time</exception>
        /// <param name="timeout">The length of time to wait for the response</param>
        /// <returns>The send result</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);

            result.ThrowErrorExceptions();

            return result;
        }


        /// <summary>
        /// Attempts to send this request to the OLT
        /// </summary>
        /// <param name="olt">The OLT to send this message to</param>
        /// <param name="timeoutMs">The length of time in milliseconds to wait for the response</param>
        /// <returns>The send result</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(
                olt.Send(
                    this,
                    new GetSlaResponse(),
                    timeoutMs));
        }

        /// <summary>
        /// Sends this request to the OLT
        /// </summary>
        /// <param name="olt">The OLT to send this message to</param>
        /// <exception cref="MessageErrorResponseException">The OLT returned an error message</exception>
        /// <exception cref="PacketException">An error occured assembling the packet</exception>
        /// <exception cref="Timeout">The OLT did not respond within the configured time</exception>
        /// <param name="timeoutMs">The length of time in milliseconds to wait for the response</param>
        /// <returns>The send result</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);

            result.ThrowErrorExceptions();

            return result;
        }

        #endregion



        #region IEquatable<GetSlaRequest> Members

        /// <summary>
        /// Compare this message to any other GetSlaRequest for equality
        /// </summary>
        /// <param name="other">Other message to compare to</param>
        /// <returns>True if all properties are the same, otherwise false</returns>
        public bool Equals(GetSlaRequest other)
        {
            if (other == null)
            {
                return false;
            }

            // GetSlaRequest adds no fields, so equality is the base comparison of Target and Dir.
            return base.Equals(other);
        }

        #endregion


        #region IPackable Members

        /// <summary>
        /// Serializes this messages into a BinaryWriter
        /// </summary>
        /// <param name="writer">BinaryWriter to pack this message into</param>
        public override void Pack(BinaryWriter writer)
        {
            // No extra fields, so the wire form is exactly the base 11 bytes.
            base.Pack(writer);
        }

        /// <summary>
        /// Populates this messages from the BinaryReader
        /// </summary>
        /// <param name="reader">The BinaryReader containing this message as bytes.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IByteLengthable Members

        /// <summary>
        /// Gets the number of bytes that this message will serialize into.
        /// </summary>
        /// <returns>The number of bytes this message will serialize into</returns>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();

            return length;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clones this message
        /// </summary>
        /// <returns>A deep copy of this GetSlaRequest</returns>
        public GetSlaRequest Clone()
        {
            GetSlaRequest clone = new GetSlaRequest();

            // Target is cloned so the copy and the original do not share one mutable label.
            clone.Target = Target.Clone();
            clone.Dir = Dir;

            return clone;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Creates a SetSlaResponse with this message's properties as arguments
        /// </summary>
        /// <returns>A SetSlaResponse with this message's properties as arguments</returns>
        public SetSlaResponse ToSetResponse()
        {
            SetSlaResponse response = new SetSlaResponse();

            // Only the identifying fields are copied; every bandwidth field of the SetSlaResponse
            // keeps its default.
            response.Target = Target.Clone();
            response.Dir = Dir;

            return response;
        }

        #region SendResult

        /// <summary>
        /// Class defining the result of sending this request
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// The base constructor runs first, so Request and Response are set before the ID check
            /// below.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // The mismatch check runs only on success, since a failed send may have no
                // Response.
                if (this.IsSuccess)
                {
                    // A reply for a different queue label or direction is rejected with an
                    // exception instead of being returned.
                    if (!Request.Target.Equals(Response.Target))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                    }

                    if (!Request.Dir.Equals(Response.Dir))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Dir value was {0}, is now {1}", Request.Dir, Response.Dir));
                    }
                }
            }



            /// <summary>
            /// The request message that was sent
            /// </summary>
            public new GetSlaRequest Request
            {
                get
                {
                    return (GetSlaRequest)base.Request;
                }
            }

            /// <summary>
            /// The response message that was received, or null if none were received
            /// </summary>
            public new GetSlaResponse Response
            {
                get
                {
                    return (GetSlaResponse)base.Response;
                }
            }
        }

        #endregion
    }
}
