/*
 * Defines the reply to a set-TFTP-session-parameters request. It carries only the session ID,
 * which it inherits along with its serialization from GetTftpSessionParametersRequestBase, and it
 * uses the same message ID 555 as the request. Clone copies the session ID. ToGetRequest turns the
 * reply into a get request for the same session, and the descriptor's response converter calls it.
 */
using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This is returned from the OLT, or is used to check an OLT.
    /// </summary>
    public class SetTftpSessionParametersResponse : GetTftpSessionParametersRequestBase, IMessageResponse, IMessagePart, IEquatable<SetTftpSessionParametersResponse>
    {
        #region Constructors
        public SetTftpSessionParametersResponse() : base() { }
        #endregion

        #region IMessagePart Members
        UInt16 IMessagePart.MessageID
        {
            // Shares 555 with SetTftpSessionParametersRequest, so the request and its reply use
            // one message ID.
            get { return 555; }
        }
        #endregion

        #region IEquatable<SetTftpSessionParametersResponse> Members

        public bool Equals(SetTftpSessionParametersResponse other)
        {
            if (System.Object.ReferenceEquals(other, null))
            {
                return false;
            }

            return base.Equals((GetTftpSessionParametersRequestBase)other);
        }
        #endregion

        #region IBytePacking Members

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        #region IByteCounted Members

        public override int GetByteLength()
        {

            int length = base.GetByteLength();

            return length;
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// The session ID is the base class's only state, so copying it makes a full copy.
        /// </summary>
        public SetTftpSessionParametersResponse Clone()
        {
            var result = new SetTftpSessionParametersResponse();

            result.SessionID = this.SessionID;

            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// The get request is keyed by the session ID alone, so it asks for the parameters of the
        /// session this reply names.
        /// </summary>
        public GetTftpSessionParametersRequest ToGetRequest()
        {
            var result = new GetTftpSessionParametersRequest();

            result.SessionID = this.SessionID;

            return result;
        }
    }
}
