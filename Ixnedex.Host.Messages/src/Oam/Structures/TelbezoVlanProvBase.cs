/*
 * Defines the shared part of VLAN provisioning structures that begin with a one-byte mode field.
 * The base writes and reads that byte, and adds its single byte to each variant's own length,
 * while subclasses supply their remaining fields, their length and cloning. Unpack on an existing
 * object reads the mode and then the variant fields. StaticUnpack reads the mode first and uses it
 * to choose which variant to build. Changing Mode calls OnPropertyChanged with the name "Mode".
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public abstract class TelbezoVlanProvBase : PackableNotifyBase, IHasByteLength, ICloneable,IEquatable<TelbezoVlanProvBase>
    {
        private TelbezoVlanMode mode;
        public TelbezoVlanProvBase()
        {
            // New instances start in Transparent mode, so an object whose mode is never set packs
            // as that mode.
            mode = TelbezoVlanMode.Transparent;
        }

        #region Properties
        public virtual TelbezoVlanMode Mode
        {
            get { return mode; }
            set
            {
                // The check goes through the virtual getter, and assigning the value it already
                // returns raises no notification.
                if (value != this.Mode)
                {
                    mode = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Mode"));
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Reads only the fields after the mode byte. StaticUnpack calls it on a new variant after
        /// setting Mode, so it must not read the mode again.
        /// </summary>
        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        public abstract object Clone();

        /// <summary>
        /// Returns true if two TelbezoVlanProvBase messages are equal
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public virtual bool Equals(TelbezoVlanProvBase other)
        {
            // Only Mode is compared here, so two variants with the same mode but different field
            // data count as equal unless a subclass overrides this.
            if (other == null)
                return false;
            else
                return (this.Mode).Equals(other.Mode);
        }

        /// <summary>
        /// Counts the variant's fields alone, and GetByteLength adds the one mode byte.
        /// </summary>
        protected abstract int GetSpecificByteLength();

        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The mode goes out as a single byte, which matches the byte counted in
            // GetCommonByteLength and read back by UnpackCommonFields.
            writer.Write((byte)this.Mode);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            // The mode byte must be consumed before the variant fields, since those fields start
            // at the following byte.
            UnpackCommonFields(ref reader);
            UnpackClassifiedFields(reader);
        }

        protected void UnpackCommonFields(ref System.IO.BinaryReader reader)
        {
            try
            {
                // Any failure to read the byte, such as the end of the stream, is rethrown as
                // MessageUnpackException naming "Mode". The cast accepts any byte value.
                this.Mode = (TelbezoVlanMode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Mode");
            }
        }

        /// <summary>
        /// Reads the mode byte, then builds the matching variant and lets it read its own fields
        /// from the next byte on. Any mode value without a named variant, including one outside the
        /// enum, yields TelbezoVlanProvUnknown, so no byte value is rejected here.
        /// </summary>
        public static TelbezoVlanProvBase StaticUnpack(BinaryReader reader)
        {
            #region Unpack Common Fields
            TelbezoVlanMode m_Mode = default(TelbezoVlanMode);

            try
            {
                m_Mode = (TelbezoVlanMode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Mode");
            }
            #endregion
            if (m_Mode == TelbezoVlanMode.Transparent)
            {
                TelbezoVlanProvTransparent result = new TelbezoVlanProvTransparent();
                // Mode is set before the variant reads its fields, so the result keeps the byte
                // actually read, even in the unknown case.
                result.Mode = m_Mode;
                result.UnpackClassifiedFields(reader);
                return result;
            }
            if (m_Mode == TelbezoVlanMode.Tag)
            {
                TelbezoVlanProvTag result = new TelbezoVlanProvTag();
                result.Mode = m_Mode;
                result.UnpackClassifiedFields(reader);
                return result;
            }
            if (m_Mode == TelbezoVlanMode.Translation)
            {
                TelbezoVlanProvTranslation result = new TelbezoVlanProvTranslation();
                result.Mode = m_Mode;
                result.UnpackClassifiedFields(reader);
                return result;
            }
            if (m_Mode == TelbezoVlanMode.Trunk)
            {
                TelbezoVlanProvTrunk result = new TelbezoVlanProvTrunk();
                result.Mode = m_Mode;
                result.UnpackClassifiedFields(reader);
                return result;
            }
            if (m_Mode == TelbezoVlanMode.Aggregate)
            {
                TelbezoVlanProvAggregate result = new TelbezoVlanProvAggregate();
                result.Mode = m_Mode;
                result.UnpackClassifiedFields(reader);
                return result;
            }
            // Fall through does catch all type
            TelbezoVlanProvUnknown resultUnKnown = new TelbezoVlanProvUnknown();
            resultUnKnown.Mode = m_Mode;
            resultUnKnown.UnpackClassifiedFields(reader);
            return resultUnKnown;
        }

        protected int GetCommonByteLength()
        {
            int byteLength = 0;
            byteLength += 1; //Mode
            return byteLength;
        }

        public int GetByteLength()
        {
            // For example, a variant whose specific length is 4 gives 1 + 4 = 5 bytes in total.
            return GetCommonByteLength() + GetSpecificByteLength();
        }
        #endregion
    }

}
