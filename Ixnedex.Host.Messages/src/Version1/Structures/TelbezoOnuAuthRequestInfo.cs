/*
 * Reads and writes an ONU authentication request whose wire form starts with a one-byte type
 * classifier, followed by type-specific fields. StaticUnpack reads that classifier, creates the
 * matching concrete subclass and lets it read the rest of the stream. Unpack fills an instance
 * that has already been created, in the same order. The byte length is the one classifier byte
 * plus whatever the subclass reports.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    public abstract class TelbezoOnuAuthRequestInfo : PackableNotifyBase, ICustomType, IEquatable<TelbezoOnuAuthRequestInfo>
    {
        /// <summary>
        /// Classifier that is written as a single byte; StaticUnpack uses it to choose the
        /// subclass.
        /// </summary>
        private TelbezoOnuAuthenticationType type;

        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        public abstract object Clone();

        protected abstract int GetSpecificByteLength();

        public TelbezoOnuAuthRequestInfo()
        {
            this.type = default(TelbezoOnuAuthenticationType);
        }

        public virtual TelbezoOnuAuthenticationType Type
        {
            get { return this.type; }
            set
            {
                // Assigning the current value raises no PropertyChanged notification.
                if (value == this.Type)
                    return;
                this.type = value;
                base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Type"));
            }
        }

        #region IEquatable
        public virtual bool Equals(TelbezoOnuAuthRequestInfo other)
        {
            if ((object)other == null)
                return false;

            // Only the classifier is compared here, so subclass fields count only if an override
            // adds them.
            return (this.Type.Equals(other.Type));
        }
        #endregion

        public override void Pack(BinaryWriter writer)
        {
            // This implementation writes only the one-byte classifier.
            writer.Write((byte)this.Type);
        }

        public override void Unpack(BinaryReader reader)
        {
            // The classifier is read first so that the stream is positioned at the subclass fields
            // before UnpackClassifiedFields runs.
            this.UnpackCommonFields(ref reader);

            this.UnpackClassifiedFields(reader);
        }

        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            try
            {
                this.Type = (TelbezoOnuAuthenticationType)reader.ReadByte();
            }
            catch (Exception)
            {
                // Any read failure, such as the stream ending before a byte is available, is
                // reported as a MessageUnpackException that names the Type field.
                throw new MessageUnpackException("Type");
            }
        }

        public static TelbezoOnuAuthRequestInfo StaticUnpack(BinaryReader reader)
        {
            TelbezoOnuAuthenticationType type = default(TelbezoOnuAuthenticationType);

            try
            {
                type = (TelbezoOnuAuthenticationType)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Type");
            }

            // For example, a byte equal to LoidPassword yields a TelbezoOnuAuthRequestInfoLoid,
            // while any byte that matches no case throws NotSupportedException.
            switch (type)
            {
                case TelbezoOnuAuthenticationType.LoidPassword:
                    {
                        TelbezoOnuAuthRequestInfoLoid realItem = new TelbezoOnuAuthRequestInfoLoid();
                        // The classifier has already been consumed from the stream, so it is
                        // copied onto the new instance here.
                        realItem.Type = type;
                        realItem.UnpackClassifiedFields(reader);
                        return realItem;
                    }
                case TelbezoOnuAuthenticationType.Nak:
                    {
                        TelbezoOnuAuthRequestInfoNak realItem = new TelbezoOnuAuthRequestInfoNak();
                        realItem.Type = type;
                        realItem.UnpackClassifiedFields(reader);
                        return realItem;
                    }
                default:
                    {
                        throw new System.NotSupportedException(string.Format("Could not unpack TelbezoOnuAuthRequestInfoinvalid classifier encountered ({0})", type));
                    }
            }
        }

        protected int GetCommonByteLength()
        {
            int length = 0;

            // One byte for the classifier, matching what Pack writes.
            length += 1;

            return length;
        }

        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }
    }
}
