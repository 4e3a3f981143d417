namespace Ixnedex.Host.Messages.Version1.Structures {
    #region Usings

    using System;
    using System.IO;
    using System.ComponentModel;
    using Utilities;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.OltCommunication;

    #endregion

    /// <summary>
    /// Defines an ONU port VLAN.
    /// </summary>
    public abstract class TelbezoOnuPortVlanTlv : PackableNotifyBase, ICustomType, IHasByteLength, ICloneable, IEquatable<TelbezoOnuPortVlanTlv>
    {
        private TelbezoOnuPortVlanMode mode;

        /// <summary>
        /// Unpacks the fields specific to the derived type.
        /// </summary>
        /// <param name="reader">The binary reader to unpack from.</param>
        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        /// <summary>
        /// Creates a copy of this object.
        /// </summary>
        /// <returns>The copy.</returns>
        public abstract object Clone();

        /// <summary>
        /// Returns the size of the fields specific to the derived type.
        /// </summary>
        /// <returns>The length.</returns>
        protected abstract int GetSpecificByteLength();

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoOnuPortVlanTlv"/> class.
        /// </summary>
        public TelbezoOnuPortVlanTlv()
        {
            mode = TelbezoOnuPortVlanMode.Transparent;
        }

        /// <summary>
        /// Gets or sets the VLAN mode.
        /// </summary>
        public virtual TelbezoOnuPortVlanMode Mode
        {
            get { return mode; }
            set
            {
                // Setting an equal value does nothing, so PropertyChanged is raised only on a real
                // change. This includes unpacking a mode equal to the current one.
                if (value == Mode) return;
                mode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Mode"));
            }
        }

        /// <summary>
        /// Determines whether the specified <see cref="TelbezoOnuPortVlanTlv"/> is equal to the
        /// current object.
        /// </summary>
        /// <param name="other">The object to compare this object to.</param>
        /// <returns>true if the two objects are equal, false otherwise.</returns>
        public virtual bool Equals(TelbezoOnuPortVlanTlv other)
        {
            if ((object)other == null) return false;
            // Only Mode is compared at this level.
            return Mode.Equals(other.Mode);
        }

        /// <summary>
        /// Packs the TelbezoOnuPortVlanTlv object into the supplied binary writer.
        /// </summary>
        /// <param name="writer">The binary writer to use when packing the
        /// TelbezoOnuPortVlanTlv object.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Only the one mode byte is written here. The cast keeps just the low byte of the enum
            // value.
            writer.Write((byte)Mode);
        }

        /// <summary>
        /// Unpacks a TelbezoOnuPortVlanTlv from the supplied binary reader.
        /// </summary>
        /// <param name="reader">The binary reader to use when unpacking the
        /// TelbezoOnuPortVlanTlv object from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // The common fields come first because the mode byte comes before the type-specific
            // fields in the stream.
            UnpackCommonFields(ref reader);
            UnpackClassifiedFields(reader);
        }

        /// <summary>
        /// Unpacks a TelbezoOnuPortVlanTlv from the supplied binary reader.
        /// </summary>
        /// <param name="reader">The binary reader to use when unpacking the
        /// TelbezoOnuPortVlanTlv object from.</param>
        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            // Any read failure, such as an exhausted stream, is rethrown as MessageUnpackException
            // naming "Mode". The original exception is not kept.
            try { Mode = (TelbezoOnuPortVlanMode)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Mode"); }
        }

        /// <summary>
        /// Unpacks a TelbezoOnuPortVlanTlv from the supplied binary reader.
        /// </summary>
        /// <param name="reader">The binary reader to use when unpacking the
        /// TelbezoOnuPortVlanTlv object from.</param>
        /// <returns>The parent TelbezoOnuPortVlanTlv type.</returns>
        public static TelbezoOnuPortVlanTlv StaticUnpack(BinaryReader reader)
        {
            var mode = TelbezoOnuPortVlanMode.Transparent;
        
            // The mode byte is read here, before any object exists, because it decides which
            // concrete type to build. Each branch then calls UnpackClassifiedFields, not Unpack,
            // since Unpack would read the mode byte a second time.
            try { mode = (TelbezoOnuPortVlanMode)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Mode"); }
        
            switch (mode)
            {
                case TelbezoOnuPortVlanMode.Transparent:
                    var newTelbezoOnuPortVlanTransparent = new TelbezoOnuPortVlanTransparent();
                    newTelbezoOnuPortVlanTransparent.Mode = mode;
                    newTelbezoOnuPortVlanTransparent.UnpackClassifiedFields(reader);
                    return newTelbezoOnuPortVlanTransparent;
                case TelbezoOnuPortVlanMode.Tag:
                    var newTelbezoOnuPortVlanTag = new TelbezoOnuPortVlanTag();
                    newTelbezoOnuPortVlanTag.Mode = mode;
                    newTelbezoOnuPortVlanTag.UnpackClassifiedFields(reader);
                    return newTelbezoOnuPortVlanTag;
                case TelbezoOnuPortVlanMode.Translate:
                    var newTelbezoOnuPortVlanTranslate = new TelbezoOnuPortVlanTranslate();
                    newTelbezoOnuPortVlanTranslate.Mode = mode;
                    newTelbezoOnuPortVlanTranslate.UnpackClassifiedFields(reader);
                    return newTelbezoOnuPortVlanTranslate;
                // Any byte other than the three known modes gives a TelbezoOnuPortVlanUnknown. It
                // keeps the raw value as its Mode, so Pack writes the same byte back.
                default:
                    var unknownTelbezoOnuPortVlan = new TelbezoOnuPortVlanUnknown();
                    unknownTelbezoOnuPortVlan.Mode = mode;
                    unknownTelbezoOnuPortVlan.UnpackClassifiedFields(reader);
                    return unknownTelbezoOnuPortVlan;
            }
        }
        /// <summary>
        /// Returns the deserialized size of the TelbezoOnuPortVlanTlv object using the
        /// current field values.
        /// </summary>
        /// <returns>The length.</returns>
        protected int GetCommonByteLength()
        {
            int length = 0;
            // The mode takes one byte, matching Pack. For example, 4 specific bytes give a
            // GetByteLength of 5.
            unchecked { length += 1; }
        
            return length;
        }
    
        /// <summary>
        /// Returns the deserialized size of the TelbezoOnuPortVlanTlv object using the
        /// current field values.
        /// </summary>
        /// <returns>The length.</returns>
        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }
    }
}
