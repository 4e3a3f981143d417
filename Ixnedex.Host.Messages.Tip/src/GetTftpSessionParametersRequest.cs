/*
 * Holds the Get TFTP session parameters request, whose only content is a 16-bit session ID. Pack
 * and Unpack move that ID to and from a binary stream as two bytes, and GetByteLength reports that
 * size. Send hands the request, together with an empty GetTftpSessionParametersResponse, to an
 * OltCommunication channel. The nested SendResult wraps the channel's answer and, on success,
 * checks that the reply names the same session.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetTftpSessionParametersRequest : PackableBase, IMessageRequest, IEquatable<GetTftpSessionParametersRequest>
    {
        /// <summary>
        /// Target TFTP session ID.
        /// </summary>
        private ushort sessionID;

        /// <summary>
        /// A new request targets session 0 until SessionID is set.
        /// </summary>
        public GetTftpSessionParametersRequest()
        {
            this.sessionID = 0;

        }

        /// <summary>
        /// Chains to the default constructor first, then overwrites the session ID.
        /// </summary>
        public GetTftpSessionParametersRequest(ushort sessionID)
            : this()
        {
            this.SessionID = sessionID;
        }

        #region Properties
        public ushort SessionID
        {
            get { return sessionID; }
            set { sessionID = value; }
        }
        #endregion

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get { return 554; }
        }

        #endregion

        #region ISendable<SendResult> Members

        /// <summary>
        /// Send the message
        /// </summary>
        /// <param name="olt">The communication channel to use.</param>
        /// <returns>A <see cref="SendResult"/> with response information.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // The three Send overloads differ only in how the wait for a reply is bounded: none
            // given, a TimeSpan, or milliseconds.
            return new SendResult(olt.Send(this, new GetTftpSessionParametersResponse()));
        }

        /// <summary>
        /// Send the message
        /// </summary>
        /// <param name="olt">The communication channel to use.</param>
        /// <param name="timeout">The time to wait for a response.</param>
        /// <returns>A <see cref="SendResult"/> with response information.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTftpSessionParametersResponse(), timeout));
        }

        /// <summary>
        /// Send the message
        /// </summary>
        /// <param name="olt">The communication channel to use.</param>
        /// <param name="timeoutMs">The amount of time in milliseconds to wait for a response.</param>
        /// <returns>A <see cref="SendResult"/> with response information.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTftpSessionParametersResponse(), timeoutMs));
        }

        #endregion

        /// <summary>
        /// Represents the results of sending a <see cref="GetTftpSessionParametersRequest"/> message.
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// Runs the ID check only when the base reports success; a failed send is wrapped
            /// without checks. Example: a request for session 7 answered with session 9 throws
            /// IDFieldMismatchException naming both values.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                if (this.IsSuccess)
                {
                    if (!Request.SessionID.Equals(Response.SessionID))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! SessionID value was {0}, is now {1}", Request.SessionID, Response.SessionID));
                    }
                }
            }
            /// <summary>
            /// Hides the base property with a typed view obtained by casting base.Request; Response
            /// below does the same for the reply.
            /// </summary>
            public new GetTftpSessionParametersRequest Request { get { return (GetTftpSessionParametersRequest)base.Request; } }

            public new GetTftpSessionParametersResponse Response { get { return (GetTftpSessionParametersResponse)base.Response; } }
        }

        #region IEquatable<GetTftpSessionParametersRequest> Members

        /// <summary>
        /// Equality covers only SessionID, so two requests for the same session compare equal; a
        /// null argument returns false.
        /// </summary>
        public bool Equals(GetTftpSessionParametersRequest other)
        {
            if (other == null)
                return false;

            return this.SessionID.Equals(other.SessionID);
        }

        #endregion

        #region PackableBase Members
        /// <summary>
        /// BinaryWriter.Write(ushort) emits two bytes in little-endian order, and Unpack reads back
        /// the same width with ReadUInt16.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.SessionID);
        }


        public override void Unpack(BinaryReader reader)
        {
            this.SessionID = reader.ReadUInt16();
        }
        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Fixed at 2 bytes, the size of the ushort that Pack writes.
        /// </summary>
        public int GetByteLength()
        {
            int ret = 0;
            ret += 2;
            return ret;
        }

        #endregion

        #region ICloneable<GetTftpSessionParametersRequest> Members

        /// <summary>
        /// The only field is a value type, so the clone shares nothing with the original.
        /// </summary>
        public GetTftpSessionParametersRequest Clone()
        {
            GetTftpSessionParametersRequest clone = new GetTftpSessionParametersRequest();
            clone.SessionID = this.SessionID;
            return clone;

        }

        #endregion

        #region ICloneable Members

        object System.ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// Builds a Set response carrying only this request's session ID; the descriptor's request
        /// converter calls this.
        /// </summary>
        public SetTftpSessionParametersResponse ToSetResponse()
        {
            SetTftpSessionParametersResponse setResponse = new SetTftpSessionParametersResponse();
            setResponse.SessionID = this.SessionID;

            return setResponse;
        }
    }
}
