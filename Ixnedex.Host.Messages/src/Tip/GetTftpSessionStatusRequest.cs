/*
 * Builds and sends the request for message 556, whose only content is a 16-bit session ID. Each
 * TrySend overload pairs the request with a new empty GetTftpSessionStatusResponse for the
 * connection to fill and wraps the outcome in SendResult. SendResult checks that the returned
 * SessionID equals the one sent. Each Send overload calls the matching TrySend and then throws any
 * errors recorded in the result. Pack, Unpack and GetByteLength agree on a two-byte body.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetTftpSessionStatusRequest : PackableNotifyBase, IMessageRequest, IHasByteLength, ICloneable, IEquatable<GetTftpSessionStatusRequest>
    {
        #region Private Members
        private ushort sessionID;
        #endregion

        #region Constructors
        public GetTftpSessionStatusRequest()
        {
            sessionID = 0;
        }
        public GetTftpSessionStatusRequest(ushort sessionID)
            : this()
        {
            SessionID = sessionID;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The setter raises PropertyChanged only when the value changes, so assigning the current
        /// ID raises no event.
        /// </summary>
        public ushort SessionID
        {
            get { return sessionID; }
            set
            {
                if (value == SessionID)
                    return;
                sessionID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SessionID"));
            }
        }
        #endregion

        #region IMessageRequest Implementation
        ushort IMessagePart.MessageID
        {
            get { return 556; }
        }

        /// <summary>
        /// This overload passes no timeout; the other two pass a TimeSpan or a millisecond count on
        /// to olt.Send as given.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetTftpSessionStatusResponse()));
        }
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTftpSessionStatusResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTftpSessionStatusResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Narrows Request and Response to this message's types so callers need no casts, and
        /// checks the ID field on construction.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The ID check runs only on success, and a mismatch throws from the constructor,
                // so a TrySend call can still throw IDFieldMismatchException; sending SessionID 7
                // and getting 9 back throws with both values in the message.
                if (IsSuccess)
                {
                    if (!Request.SessionID.Equals(Response.SessionID))
                    { throw new IDFieldMismatchException(string.Format("ID field mismatch! SessionID value was {0}, is now {1}", Request.SessionID, Response.SessionID)); }
                }
            }

            public new GetTftpSessionStatusRequest Request
            {
                get { return (GetTftpSessionStatusRequest)base.Request; }
            }
            public new GetTftpSessionStatusResponse Response
            {
                get { return (GetTftpSessionStatusResponse)base.Response; }
            }
        }
        #endregion

        #region IEquatable<GetTftpSessionStatusRequest> Members

        /// <summary>
        /// Equality covers only SessionID, the request's single field, and a null argument gives
        /// false.
        /// </summary>
        public bool Equals(GetTftpSessionStatusRequest other)
        {
            if (other == null)
                return false;
            if (!this.SessionID.Equals(other.SessionID))
                return false;
            return true;
        }

        #endregion

        #region IPackable Members

        public override void Pack(System.IO.BinaryWriter writer)
        {
            // BinaryWriter writes the ushort as two little-endian bytes, which make up the whole
            // packed request.
            writer.Write(SessionID);
        }

        #endregion

        #region IUnpackable Members

        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Any read failure, such as fewer than two bytes left in the stream, is reported as a
            // MessageUnpackException naming SessionID.
            try { SessionID = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("SessionID"); }
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// This is always 2, the size of the session ID that Pack writes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += sizeof(ushort);  // sessionID
            return length;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// The ID is copied through the property setter into a new request.
        /// </summary>
        public GetTftpSessionStatusRequest Clone()
        {
            GetTftpSessionStatusRequest result = new GetTftpSessionStatusRequest();
            result.SessionID = this.SessionID;
            return result;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
