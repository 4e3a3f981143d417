/*
 * Holds a single ushort DomainId and serializes it as exactly two bytes. A change raises
 * PropertyChanged only when the value actually differs. Equality compares DomainId alone, and
 * Unpack wraps any read failure in a MessageUnpackException that names the field.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOltIPMulticastPerGroupInfoRequestBase : PackableNotifyBase, IEquatable<GetOltIPMulticastPerGroupInfoRequestBase>
    {
        #region Properties / Members

        private ushort domainId;
        public ushort DomainId
        {
            get { return domainId; }
            set
            {
                // An equal value returns early without an event. There is no null check because
                // ushort cannot be null.
                if (value == DomainId) return;
                
                domainId = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DomainId"));
            }
        }


        #endregion

        #region Constructors

        #region Empty

        public GetOltIPMulticastPerGroupInfoRequestBase()
        {
            domainId = 0;
        }

        #endregion
        #region All Settings

        /// <summary>
        /// The default is already 0, so passing 0 raises no PropertyChanged, while any other value
        /// raises one.
        /// </summary>
        public GetOltIPMulticastPerGroupInfoRequestBase(ushort domainId) : this()
        {
            DomainId = domainId;
        }


        #endregion


        #endregion

        #region Equals

        public bool Equals(GetOltIPMulticastPerGroupInfoRequestBase other)
        {
            if (other == null) return false;
            return DomainId.Equals(other.DomainId);
        }
        

        #endregion

        #region Pack

        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter.Write(ushort) writes two bytes in little-endian order.
            writer.Write(DomainId);
        }
        #endregion

        #region Unpack

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Going through the setter raises PropertyChanged when the read value differs. A
                // short stream, which makes ReadUInt16 throw, becomes
                // MessageUnpackException("DomainId").
                DomainId = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DomainId");
            }
        }
        #endregion

        #region GetByteLength

        /// <summary>
        /// The size is always 2 bytes, the width of the ushort DomainId.
        /// </summary>
        public virtual int GetByteLength()
        {
            int size = 0;
            size += 2;
            return size;
        }

        #endregion
    }

}
