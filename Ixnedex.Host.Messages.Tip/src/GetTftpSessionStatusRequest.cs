/*
 * Holds the request for message 556, whose only content is a 16-bit session ID, moved as two bytes
 * by Pack and Unpack. Send hands the request, together with a fresh empty response object, to an
 * OltCommunication link and wraps the outcome in SendResult. On success, SendResult checks that
 * the reply's session ID matches the one asked about. Equality and cloning also look only at the
 * session ID.
 */
namespace Ixnedex.Host.Messages.Tip
{
    #region Using Directives

using System;
using Utilities;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

    #endregion

    public sealed class GetTftpSessionStatusRequest : PackableBase, IMessageRequest, IEquatable<GetTftpSessionStatusRequest>
    {
		#region Fields
        private UInt16 sessionID;
		#endregion
		#region Constructors
        public GetTftpSessionStatusRequest()
        {
            sessionID = 0;
        }

		/// <summary>
		/// Chains to the parameterless constructor so the field is initialised before the property
		/// is assigned.
		/// </summary>
		public GetTftpSessionStatusRequest(UInt16 sessionID)
        : this()
        {
            SessionID = sessionID;
        }
		#endregion

		#region Members
        public UInt16 SessionID
        {
            get
            {
                return sessionID;
            }
            set
            {
                sessionID = value;
            }
        }
        #endregion

		#region IMessagePart Members
		/// <summary>
		/// Same value as GetTftpSessionStatusDescriptor.MessageID and the response's MessageID.
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
            get { return 556; }
		}
		#endregion

		#region Send

        /// <summary>
        /// Each overload passes a new, empty GetTftpSessionStatusResponse alongside the request.
        /// The overloads differ only in whether and how a timeout is given.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetTftpSessionStatusResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTftpSessionStatusResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTftpSessionStatusResponse(), timeoutMs));
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
            : base(result)
            {
                // The check runs only on success. For a request with SessionID 7 and a reply
                // carrying 9, it throws IDFieldMismatchException with "SessionID value was 7, is
                // now 9".
                if (IsSuccess)
                {
                    if (!Request.SessionID.Equals(Response.SessionID))
                    {
                        throw new IDFieldMismatchException(String.Format(
                            "ID field mismatch! SessionID value was {0}, is now {1}",
                            Request.SessionID, Response.SessionID));
                    }
                }
            }

            /// <summary>
            /// Hides the base property with a typed cast, which holds because Send always builds
            /// the result from this request type.
            /// </summary>
            public new GetTftpSessionStatusRequest Request
            {
                get
                {
                    return (GetTftpSessionStatusRequest)base.Request;
                }
            }

            public new GetTftpSessionStatusResponse Response
            {
                get
                {
                    return (GetTftpSessionStatusResponse)base.Response;
                }
            }
        }
        #endregion

        #region IEquatable<GetTftpSessionStatusRequest> Members
        public bool Equals(GetTftpSessionStatusRequest other)
        {
            if (other == null)
            {
                return false;
            }

            return SessionID.Equals(other.SessionID);
        }
        #endregion
		#region PackableBase Overrides

		public override void Pack(BinaryWriter writer)
		{
            // BinaryWriter writes the UInt16 as two little-endian bytes, the same count that
            // GetByteLength reports and that Unpack's ReadUInt16 consumes.
            writer.Write(SessionID);
		}

		public override void Unpack(BinaryReader reader)
		{
            SessionID = reader.ReadUInt16();
		}

        public Int32 GetByteLength()
        {
            Int32 retVal = 0;
            retVal += 2;
            return retVal;
        }
        #endregion

        #region ICloneable Members
        /// <summary>
        /// Copies the single field into a new instance. The explicit ICloneable.Clone below returns
        /// this same typed copy.
        /// </summary>
        public new GetTftpSessionStatusRequest Clone()
        {
            GetTftpSessionStatusRequest retVal = new GetTftpSessionStatusRequest();
            retVal.SessionID = this.SessionID;
            return retVal;
        }

		Object ICloneable.Clone()
		{
			return this.Clone();
		}
        #endregion
    }
}
