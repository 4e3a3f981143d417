#region

using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;

#endregion

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Abstract TELBEZO ONU authentication request information struct
    /// </summary>
	public abstract class TelbezoOnuAuthRequestInfo : PackableNotifyBase, ICustomType, IBytePackable, IEquatable<TelbezoOnuAuthRequestInfo>,
        ICloneable
    {
        #region Private Data

        private TelbezoOnuAuthenticationType type;

        #endregion Private Data
        #region Protected

        /// <summary>
        /// Unpacks a object into this instance.
        /// </summary>
        /// <param name="reader">Binary reader to unpack from</param>
        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        #endregion Protected

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoOnuAuthRequestInfo"/> class.
        /// </summary>
        public TelbezoOnuAuthRequestInfo()
        {
            // The type starts as the enum value 0, which need not be a named member.
            type = (TelbezoOnuAuthenticationType)0;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the ONU authentication request type.
        /// </summary>
        /// <value>
        /// The type used by the system to uniquely identify the authentication
        /// request.
        /// </value>
        public virtual TelbezoOnuAuthenticationType Type
        {
            get { return type; }
            set
            {
                // An unchanged value returns early, so PropertyChanged is raised only on a real
                // change.
                if (value == Type)
                {
                    return;
                }

                type = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Type"));
            }
        }

        #endregion
        #region IEquatable<TelbezoOnuAuthRequestInfo> Members

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        ///  <returns>
        /// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// </returns>
        public virtual bool Equals(TelbezoOnuAuthRequestInfo other)
        {
            if (other == null)
            {
                return false;
            }

            // At this level only Type is compared. Two requests of the same kind are equal here
            // unless an override compares more.
            return (Type.Equals(other.Type));
        }

        #endregion

        #region Public

        /// <summary>
        /// Packs the instance of the object into the binary writer.
        /// </summary>
        /// <param name="writer">Binary writer to pack this object into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The type goes out as a single byte, matching the one byte counted in
            // GetCommonByteLength.
            writer.Write((byte)Type);
        }

        /// <summary>
        /// Unpacks the object from the specified reader.
        /// </summary>
        /// <param name="reader">Binary reader to unpack this object from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // The order must match Pack: the type byte comes first, then the type-specific fields.
            UnpackCommonFields(ref reader);
            UnpackClassifiedFields(reader);
        }
        #endregion

        #region protected

        /// <summary>
        /// Unpacks the common fields.
        /// </summary>
        /// <param name="reader">The reader.</param>
        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            try
            {
                Type = (TelbezoOnuAuthenticationType)reader.ReadByte();
            }
            catch (Exception)
            {
                // Any read failure, including end of stream, becomes a MessageUnpackException
                // naming the "Type" field. The original exception is not passed on.
                throw new MessageUnpackException("Type");
            }
        }

        /// <summary>
        /// Factory method for unpacking instances of this object.
        /// </summary>
        /// <param name="reader">The binary reader to unpack from.</param>
        /// <returns>A new instance of TelbezoOnuAuthRequestInfo</returns>
        public static TelbezoOnuAuthRequestInfo StaticUnpack(BinaryReader reader)
        {
            TelbezoOnuAuthenticationType type = (TelbezoOnuAuthenticationType)0;

            try
            {
                type = (TelbezoOnuAuthenticationType)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Type");
            }

            // The type byte is already consumed before dispatch, so each subclass reads only its
            // own fields. LoidPassword and Nak are the only kinds recognised here.
            if (type == TelbezoOnuAuthenticationType.LoidPassword)
            {
                var request = new TelbezoOnuAuthRequestInfoLoid();
                // The byte read above is stored on the new instance, because
                // UnpackClassifiedFields does not read it again.
                request.Type = type;
                request.UnpackClassifiedFields(reader);
                return request;
            }
            else if (type == TelbezoOnuAuthenticationType.Nak)
            {
                var request = new TelbezoOnuAuthRequestInfoNak();
                request.Type = type;
                request.UnpackClassifiedFields(reader);
                return request;
            }

            // Any other type byte throws NotSupportedException, not MessageUnpackException. The
            // byte has been read from the stream by then.
            throw new NotSupportedException(String.Format("Could not unpack TelbezoOnuAuthRequestInfoinvalid classifier encountered ({0})", type));
        }
        #endregion
        #region Byte Length Methods

        /// <summary>
        /// Gets the total length of the common fields.
        /// </summary>
        /// <returns>The length in bytes of the common fields.</returns>
        protected int GetCommonByteLength()
        {
            int len = 0;

            len++;

            return len;
        }

        /// <summary>
        /// Gets the total number of bytes that the contents of this instance will occupy.
        /// </summary>
        /// <returns>A non-negative integer representing the total number of bytes.</returns>
        public int GetByteLength()
        {
            // For example, a subclass reporting 10 specific bytes gives 1 + 10 = 11.
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        #endregion
        #region ICloneable Methods

        /// <summary>
        /// Clones this instance.  Implementors of ICloneable should return a deep copy of the object.
        /// </summary>
        /// <returns>
        /// A new instance of the object with the same values as this instance.
        /// </returns>
        public abstract object Clone();

        #endregion

        #region Abstract Methods

        /// <summary>
        /// Gets the length of the type-specific fields.
        /// </summary>
        /// <returns>The length in bytes of the type-specific fields.</returns>
        protected abstract int GetSpecificByteLength();

        #endregion
    }
}
