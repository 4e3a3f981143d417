using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Base of a classified structure whose first byte, Width, picks the concrete subclass; Unknown
    /// catches any value without its own type.
    /// </summary>
    public abstract class TelbezoMxuGlobalParamsBase : PackableNotifyBase, ICustomType, IBytePackable, IHasByteLength,
                                                   ICloneable, IEquatable<TelbezoMxuGlobalParamsBase>
    {
        private TelbezoMxuGlobalParamsWidth width;

        public TelbezoMxuGlobalParamsBase()
        {
            width = default(TelbezoMxuGlobalParamsWidth);
        }

        public virtual TelbezoMxuGlobalParamsWidth Width
        {
            get { return width; }
            set
            {
                // Skips the change notification when the value is unchanged, so listeners only
                // fire on real edits.
                if (value == Width)
                {
                    return;
                }

                width = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Width"));
            }
        }

        /// <summary>
        /// Returns true if the late passed in object is equal to this one
        /// </summary>
        /// <param name="other">Object to verify for equality</param>
        /// <returns>True if the two objects are equal</returns>
        public virtual bool Equals(TelbezoMxuGlobalParamsBase other)
        {
            if ((object) other == null)
            {
                return false;
            }

            // Only the common field is compared here; subclasses extend this with their own
            // fields.
            return Width.Equals(other.Width);
        }

        /// <summary>
        /// Packs the Packable object into the BinaryWriter.
        /// </summary>
        /// <param name="writer">Writer to store the packed data into</param>
        public override void Pack(BinaryWriter writer)
        {
            // Width is written as a single byte, so its enum values must fit in 0 to 255.
            writer.Write((byte) (Width));
        }

        /// <summary>
        /// Re-populates the value of this object based upon the current state of the reader.
        /// </summary>
        /// <param name="reader">Binary reader with the object's layout to be unpacked.</param>
        /// <exception cref="MessageUnpackException">Occurs if a failure happens trying to unpack data from reader.</exception>
        /// <exception cref="EndOfStreamException">Occurs if the reader runs out of data</exception>
        /// <exception cref="IOException">Generic IO failure occured</exception>
        public override void Unpack(BinaryReader reader)
        {
            // Reads the classifier byte first, then the subclass fields; this instance keeps its
            // own type even when the byte names another width.
            UnpackCommonFields(ref reader);
            UnpackClassifiedFields(reader);
        }

        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            try
            {
                Width = (TelbezoMxuGlobalParamsWidth) reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Width");
            }
        }

        /// <summary>
        /// Reads the width byte and builds the matching subclass, so callers get the right type
        /// without knowing it in advance.
        /// </summary>
        public static TelbezoMxuGlobalParamsBase StaticUnpack(BinaryReader reader)
        {
            var width = default(TelbezoMxuGlobalParamsWidth);

            try
            {
                width = (TelbezoMxuGlobalParamsWidth) reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Width");
            }

            if (width == TelbezoMxuGlobalParamsWidth.IPv4)
            {
                var asClass = new TelbezoMxuGlobalParamsIPv4();
                asClass.Width = width;
                asClass.UnpackClassifiedFields(reader);
                return asClass;
            }

            if (width == TelbezoMxuGlobalParamsWidth.IPv6)
            {
                var asClass = new TelbezoMxuGlobalParamsIPv6();
                asClass.Width = width;
                asClass.UnpackClassifiedFields(reader);
                return asClass;
            }
            // Any width other than IPv4 or IPv6 falls through to the Unknown type instead of
            // failing.
            var retVal = new TelbezoMxuGlobalParamsUnknown();
            retVal.Width = width;
            retVal.UnpackClassifiedFields(reader);
            return retVal;
        }

        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        /// <summary>
        /// Gets the number of bytes it takes to represent this packet
        /// </summary>
        /// <returns>Number of bytes this packet will take up.</returns>
        protected int GetCommonByteLength()
        {
            // One byte for Width.
            int retVal = 0;
            retVal += 1;

            return retVal;
        }

        public abstract object Clone();

        protected abstract int GetSpecificByteLength();

        public int GetByteLength()
        {
            // Total is the one classifier byte plus whatever the subclass adds.
            return GetCommonByteLength() + GetSpecificByteLength();
        }
    }
}
