/*
 * Models a message body that holds only a 16-bit session ID, which is all Pack writes and Unpack
 * reads, so GetByteLength is a constant 2. The setter raises PropertyChanged only when the ID
 * changes. Because Unpack assigns through that setter, decoding the same ID again fires no event.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetTftpSessionParametersRequestBase : PackableNotifyBase, IEquatable<GetTftpSessionParametersRequestBase>
    {
        #region Fields
        private ushort sessionID;
        #endregion

        #region Constructors
        public GetTftpSessionParametersRequestBase()
        {
            sessionID = 0;
        }

        public GetTftpSessionParametersRequestBase(UInt16 sessionID) : this()
        {
            this.SessionID = sessionID;
        }
        #endregion

        #region Properties
        public UInt16 SessionID
        {
            get { return sessionID; }
            set
            {
                if ( value == this.SessionID )
                {
                    return;
                }
                sessionID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SessionID"));
            }
        }
        #endregion

        #region IEquatable<GetTftpSessionParametersRequestBase) Members

        public bool Equals(GetTftpSessionParametersRequestBase other)
        {
            if (System.Object.ReferenceEquals(other, null))
            {
                return false;
            }

            return this.SessionID.Equals(other.SessionID);
        }

        #endregion

        #region IPack Members

        public override void Pack(System.IO.BinaryWriter writer)
        {
            writer.Write(SessionID);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // A stream that ends before two bytes are available surfaces as a
                // MessageUnpackException naming SessionID, not as the reader's own exception.
                SessionID = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SessionID");
            }
        }
        #endregion

        #region IByteCounted Members

        public virtual int GetByteLength()
        {
            int length = 0;

            // Two bytes for the UInt16 session ID, which BinaryWriter writes little-endian.
            length += 2;

            return length;
        }
        #endregion
    }
}
