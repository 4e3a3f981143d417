/*
 * Models the reply to message 380, which carries only a 2-byte Id. SetDomainVersion1ResponseBase
 * holds the Id, raises PropertyChanged when it changes, and packs it. SetDomainVersion1Response
 * adds the message ID, copying, and a conversion to a GetDomainVersion1Request with the same Id.
 * After a successful send, the request's SendResult compares this Id with the request's own.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using System.IO;


namespace Ixnedex.Host.Messages.Tip
{
    public class SetDomainVersion1ResponseBase : PackableNotifyBase, IEquatable<SetDomainVersion1ResponseBase>
    {
        #region Private members

        private ushort id;

        #endregion

        #region Constructors

        public SetDomainVersion1ResponseBase()
        {
            this.id = 0;

        }

        public SetDomainVersion1ResponseBase(ushort id)
            : this()
        {
            this.Id = id;

        }

        #endregion

        #region Public properties

        public ushort Id
        {
            get 
            { 
                return id; 
            }
            set
            {
                // Same no-change guard as the request's setters: an equal value raises no
                // PropertyChanged.
                if(value == this.Id)
                    return;
                id = value;
            
                this.OnPropertyChanged(new PropertyChangedEventArgs("Id"));
            }
        }

        #endregion

        #region IEquatable<SetDomainVersion1ResponseBase> Members

        public bool Equals(SetDomainVersion1ResponseBase other)
        {
            if ((object)other == null) return false;
            return this.Id.Equals(other.Id);
        }

        #endregion

        /// <summary>
        /// Writes only the Id as 2 little-endian bytes through BinaryWriter; GetByteLength's 2 must
        /// change with this if fields are added.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.Id);
        }

        /// <summary>
        /// Any read failure, an early end of stream included, becomes MessageUnpackException naming
        /// Id, and the caught exception is not passed on.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Id = reader.ReadUInt16();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("Id");
            }
        }

        public virtual int GetByteLength()
        {
            int size = 0;
            size = size + 2;
            return size;
        }

    }

    public class SetDomainVersion1Response : SetDomainVersion1ResponseBase, IMessageResponse, ICloneable, IEquatable<SetDomainVersion1Response>
    {
        #region Constructors

        public SetDomainVersion1Response()
            : base()
        {
        }

        #endregion

        #region IMessagePart Members

        /// <summary>
        /// Matches the request's 380; explicit, so it is reachable only through IMessagePart.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 380;
            }
        }

        #endregion

        #region IEquatable<SetDomainVersion1Response> Members

        public bool Equals(SetDomainVersion1Response other)
        {
            if ((object)other == null) return false;
            return base.Equals(other);
        }

        #endregion

        #region PackableBase Members

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int size = base.GetByteLength();
            return size;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Copies the single Id through the setter into a new response.
        /// </summary>
        public new SetDomainVersion1Response Clone()
        {
            SetDomainVersion1Response clone = new SetDomainVersion1Response();
            clone.Id = this.Id;
            return clone;
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// Builds a GetDomainVersion1Request carrying this reply's Id.
        /// </summary>
        public GetDomainVersion1Request ToGetRequest()
        {
            GetDomainVersion1Request result = new GetDomainVersion1Request();
            result.Id = this.Id;
            return result;
        }
    }
}
