/*
 * Holds the Set TFTP session parameters reply, which carries only a 16-bit session ID, packed and
 * unpacked as two bytes. The Set request's SendResult compares this ID with the one it sent.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetTftpSessionParametersResponse : PackableBase, IMessageResponse, IEquatable<SetTftpSessionParametersResponse>
    {
        /// <summary>
        /// Target TFTP session ID.
        /// </summary>
        private ushort sessionID;

        /// <summary>
        /// Holds session 0 until the ID is set or unpacked.
        /// </summary>
        public SetTftpSessionParametersResponse()
        {
            this.sessionID = 0;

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
            get { return 555; }
        }

        #endregion

        #region IEquatable<SetTftpSessionParametersResponse> Members

        /// <summary>
        /// Equality covers only SessionID; a null argument returns false.
        /// </summary>
        public bool Equals(SetTftpSessionParametersResponse other)
        {
            if (other == null)
                return false;

            return this.SessionID.Equals(other.SessionID);
        }

        #endregion

        #region PackableBase Members
        /// <summary>
        /// Writes the ID as two little-endian bytes, which is the same width Unpack reads back.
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
        /// Fixed at 2, matching the single ushort that Pack writes.
        /// </summary>
        public int GetByteLength()
        {
            int ret = 0;
            ret += 2;
            return ret;
        }

        #endregion

        #region ICloneable<SetTftpSessionParametersResponse> Members

        public SetTftpSessionParametersResponse Clone()
        {
            SetTftpSessionParametersResponse clone = new SetTftpSessionParametersResponse();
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
        /// Builds a Get request for the same session ID, which can be sent to read that session's
        /// parameters.
        /// </summary>
        public GetTftpSessionParametersRequest ToGetRequest()
        {
            GetTftpSessionParametersRequest getRequest = new GetTftpSessionParametersRequest();
            getRequest.SessionID = this.SessionID;

            return getRequest;
        }
    }
}
