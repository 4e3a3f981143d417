/*
 * Reads and writes an info TLV item whose wire form starts with a one-byte type code followed by
 * type-specific fields. StaticUnpack reads that byte, picks the concrete subclass for it, and lets
 * the subclass read the rest through UnpackClassifiedFields. Unpack on an existing instance reads
 * the same type byte itself before handing off to that subclass method. The byte length is one
 * type byte plus whatever the subclass reports.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

using Utilities;

using Ixnedex.Host.Messages.Oam.Structures;
using Ixnedex.Host.MessageFramework;

#endregion

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region InfoTlvBase

    public abstract class InfoTlvBase : PackableNotifyBase, ICustomType, IEquatable<InfoTlvBase>
    {
        #region Constructors

        public InfoTlvBase()
        {
            // The field is set directly, so building an item raises no property-change event.
            type = InfoTlvType.End;
        }

        #endregion Constructors

        #region Public Properties

        public virtual InfoTlvType Type
        {
            get { return type; }
            set
            {
                // Setting the same value again raises no PropertyChanged event.
                if (value == this.Type)
                {
                    return;
                }

                this.type = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Type"));
            }
        }

        #endregion Public Properties

        #region Public Methods

        public virtual bool Equals(InfoTlvBase other)
        {
            if (other == null)
            {
                return false;
            }

            bool isEqual = true;
            // Only the type code is compared at this level; the method is virtual so subclasses
            // can add their own fields.
            isEqual &= this.Type.Equals(other.Type);
            return isEqual;
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            writer.Write((byte)Type);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            // The type byte comes first on the wire, so it must be read before the subclass
            // fields.
            UnpackCommonFields(ref reader);

            UnpackClassifiedFields(reader);
        }

        #endregion Public Methods

        #region Protected Methods

        protected void UnpackCommonFields(ref System.IO.BinaryReader reader)
        {
            try
            {
                Type = (InfoTlvType)reader.ReadByte();
            }
            catch (Exception)
            {
                // Any read failure, such as running out of stream, is rethrown as a
                // MessageUnpackException naming the Type field.
                throw new MessageUnpackException("Type");
            }
        }

        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        #endregion Protected Methods

        #region Public Static Methods

        /// <summary>
        /// Unlike Unpack, this creates the right subclass from the type byte it reads and then
        /// fills in the subclass fields.
        /// </summary>
        public static InfoTlvBase StaticUnpack(BinaryReader reader)
        {
            InfoTlvType type = InfoTlvType.End;
            try
            {
                type = (InfoTlvType)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Type");
            }

            //Organization Specific
            if (type == InfoTlvType.OrganizationSpecific)
            {
                InfoTlvOrganizationSpecific item = new InfoTlvOrganizationSpecific();
                item.Type = type;
                item.UnpackClassifiedFields(reader);
                return item;
            }

            //End
            if (type == InfoTlvType.End)
            {
                InfoTlvEnd item = new InfoTlvEnd();
                item.Type = type;
                item.UnpackClassifiedFields(reader);
                return item;
            }

            //Rremote
            if (type == InfoTlvType.Remote)
            {
                InfoTlvRemote item = new InfoTlvRemote();
                item.Type = type;
                item.UnpackClassifiedFields(reader);
                return item;
            }

            //Local
            if (type == InfoTlvType.Local)
            {
                InfoTlvLocal item = new InfoTlvLocal();
                item.Type = type;
                item.UnpackClassifiedFields(reader);
                return item;
            }

            //If we didn't get something, just return Unknown
            InfoTlvUnknown info = new InfoTlvUnknown();
            info.Type = type;
            info.UnpackClassifiedFields(reader);
            return info;
        }

        #endregion Public Static Methods

        #region Private Members

        private InfoTlvType type;

        #endregion Private Members

        #region ITypedMessageItem Members

        public abstract object Clone();

        protected abstract int GetSpecificByteLength();

        protected int GetCommonByteLength()
        {
            int length = 0;

            // One byte for the type code.
            length = length + 1;

            return length;
        }

        public int GetByteLength()
        {
            // For example, a subclass that reports 4 specific bytes gives a total length of 5.
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        #endregion ITypedMessageItem Members
    }

    #endregion InfoTlvBase
}
