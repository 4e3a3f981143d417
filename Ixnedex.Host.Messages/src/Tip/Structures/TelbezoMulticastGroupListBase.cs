using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Base of TELBEZO Multicast Group List
    /// </summary>
    public abstract class TelbezoMulticastGroupListBase : PackableNotifyBase, ICustomType, ICloneable, IEquatable<TelbezoMulticastGroupListBase>
    {
        /// <summary>
        /// This byte on the wire selects which derived list type StaticUnpack builds.
        /// </summary>
        private TelbezoMulticastLabelType lblType;

        /// <summary>
        /// Default constructor for a TELBEZO Multicast Group List
        /// </summary>
        public TelbezoMulticastGroupListBase()
        {
            // Derived constructors may set this themselves; unpacking then overwrites it with the
            // byte that was read.
            this.lblType = TelbezoMulticastLabelType.IdDa;
        }

        #region Properties

        public virtual TelbezoMulticastLabelType LblType
        {
            get
            {
                return this.lblType;
            }
            set
            {
                if (value == this.LblType)
                {
                    // No change
                    return;
                }
                this.lblType = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("LblType"));
            }
        }

        #endregion

        #region Equals

        /// <summary>
        /// Indicates if the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        public virtual bool Equals(TelbezoMulticastGroupListBase other)
        {
            if (other == null)
            {
                return false;
            }

            return this.LblType.Equals(other.LblType);
        }

        #endregion

        #region Pack

        /// <summary>
        /// Packs the current message part into an instance of <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The <see cref="BinaryWriter"/> to pack the message part into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Only the label type byte is common; each derived type writes its own fields after
            // it.
            writer.Write((byte)LblType); // LblType
        }
        #endregion

        #region Unpack

        /// <summary>
        /// Extracts the current message part from an instance of type <see cref="BinaryReader"/>.
        /// </summary>
        /// <param name="reader">The <see cref="BinaryReader"/> that contains the information of the message part.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Reads the type byte into this existing instance without changing its class, so a
            // mismatched byte is not detected here. StaticUnpack is the path that picks the type.
            this.UnpackCommonFields(ref reader); // Common fields
            // Trailing spaces after this comment are harmless.
            this.UnpackClassifiedFields(reader); // Derived fields  
        }

        /// <summary>
        /// Unpack the common fields
        /// </summary>
        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            try
            {
                this.LblType = (TelbezoMulticastLabelType)reader.ReadByte(); // LblType
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LblType");
            }
        }

        /// <summary>
        /// Unpack the type-specific fields
        /// </summary>
        protected abstract void UnpackClassifiedFields(BinaryReader reader);
        #endregion

        #region StaticUnpack

        /// <summary>
        /// Reads the label type byte, builds the matching derived list and unpacks its fields from
        /// the same reader. A byte that matches none of the four known types yields the Unknown
        /// list, which consumes no further bytes.
        /// </summary>
        public static TelbezoMulticastGroupListBase StaticUnpack(BinaryReader reader)
        {
            // This starting value is only a placeholder; a failed read throws before it is used.
            TelbezoMulticastLabelType lblTypeLocalValue = TelbezoMulticastLabelType.IdDa;
            try
            {
                lblTypeLocalValue = (TelbezoMulticastLabelType)reader.ReadByte(); // LblType
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LblType");
            }
            if (lblTypeLocalValue == TelbezoMulticastLabelType.IdDa)
            {
                TelbezoMulticastGroupListDa ret = new TelbezoMulticastGroupListDa();
                ret.LblType = lblTypeLocalValue;
                ret.UnpackClassifiedFields(reader);
                return ret;
            }
            if (lblTypeLocalValue == TelbezoMulticastLabelType.IdDaVid)
            {
                TelbezoMulticastGroupListDaVid ret = new TelbezoMulticastGroupListDaVid();
                ret.LblType = lblTypeLocalValue;
                ret.UnpackClassifiedFields(reader);
                return ret;
            }
            if (lblTypeLocalValue == TelbezoMulticastLabelType.IdDaSa)
            {
                TelbezoMulticastGroupListDaSa ret = new TelbezoMulticastGroupListDaSa();
                ret.LblType = lblTypeLocalValue;
                ret.UnpackClassifiedFields(reader);
                return ret;
            }
            if (lblTypeLocalValue == TelbezoMulticastLabelType.IdDaipVid)
            {
                TelbezoMulticastGroupListDaipVid ret = new TelbezoMulticastGroupListDaipVid();
                ret.LblType = lblTypeLocalValue;
                ret.UnpackClassifiedFields(reader);
                return ret;
            }
            // The unmatched byte is stored in LblType, so the Unknown list keeps and later writes
            // back the original value.
            TelbezoMulticastGroupListUnknown ret22 = new TelbezoMulticastGroupListUnknown();
            ret22.LblType = lblTypeLocalValue;
            ret22.UnpackClassifiedFields(reader);
            return ret22;
        }
        #endregion

        #region GetCommonByteLength

        /// <summary>
        /// Returns the number of common bytes required to pack the current structure.
        /// </summary>
        /// <returns>The number of common bytes required to pack the current structure.</returns>
        protected int GetCommonByteLength()
        {
            int ret = 0;
            ret += 1; // LblType
            return ret;
        }
        #endregion

        #region GetByteLength

        /// <summary>
        /// Returns the number of bytes required to pack the current structure.
        /// </summary>
        /// <returns>The number of bytes required to pack the current structure.</returns>
        public int GetByteLength()
        {
            // For example, an Unknown list is 1 + 0 = 1 byte.
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        /// <summary>
        /// Returns the number of bytes required to pack the current structure.
        /// </summary>
        /// <returns>The number of bytes required to pack the current structure.</returns>
        protected abstract int GetSpecificByteLength();
        #endregion

        #region Clone

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public abstract object Clone();
        #endregion
    }
}
