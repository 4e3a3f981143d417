/*
 * Base for a tagged set of multicast group match fields. Each is encoded as one Mask byte followed
 * by a payload specific to its subtype. StaticUnpack reads the Mask byte first, picks the concrete
 * subtype for it and lets that subtype read the rest, so callers decoding a stream need no object
 * in advance. The instance Unpack instead fills an object whose type is already chosen, reading
 * Mask and then the payload. Pack and GetByteLength split the same way: the base handles the Mask
 * byte and subtypes add their payload and its size.
 */
using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public abstract class MulticastGroupFieldBase : PackableNotifyBase, ICustomType, IEquatable<MulticastGroupFieldBase>
    {
        /// <summary>
        /// Zero by default. Subtypes such as MulticastGroupFieldIPv6SA set it through base.Mask in
        /// their constructor, because their overridden setter does not store.
        /// </summary>
        private MulticastGroupType mask;

        public MulticastGroupFieldBase()
        {
            mask = (MulticastGroupType) 0;
        }

        /// <summary>
        /// Virtual so that a subtype can pin it to its own classifier. The base setter returns
        /// early on an equal value, so PropertyChanged fires only on a real change.
        /// </summary>
        public virtual MulticastGroupType Mask
        {
            get
            {
                return mask;
            }

            set
            {
                if (value == Mask)
                {
                    return;
                }

                mask = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Mask"));
            }
        }

        /// <summary>
        /// Checks if this instance is considered to be the same value
        /// as another object.
        /// </summary>
        /// <param name="other">The other object.</param>
        /// <returns>A boolean value indicating whether this instance is
        /// considered to be the same value as <c>other</c>.</returns>
        public virtual bool Equals(MulticastGroupFieldBase other)
        {
            if (other == null)
            {
                return false;
            }

            // Compares only the classifier. Subtypes override this to require a matching type and
            // to compare their payload as well.
            return true
                && Mask.Equals(other.Mask);
        }

        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        public override void Pack(BinaryWriter writer)
        {
            // Mask is cast to a byte, so only its low eight bits are written, matching the single
            // byte read back in UnpackCommonFields and StaticUnpack.
            writer.Write((byte) Mask);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Reads in the same order Pack writes: classifier first, then the payload. The reader
            // is passed by ref so that UnpackCommonFields could substitute it, though this version
            // does not.
            UnpackCommonFields(ref reader);
            UnpackClassifiedFields(reader);
        }

        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            try
            {
                // A failed read, such as at end of stream, is rethrown as MessageUnpackException
                // naming the field. On a subtype that pins its Mask, a mismatching byte makes the
                // setter throw, and that also surfaces here as a "Mask" unpack error.
                Mask = (MulticastGroupType) reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Mask");
            }

        }

        /// <summary>
        /// The reader must be positioned at the Mask byte. Each branch assigns Mask on the new
        /// object; for subtypes whose constructor already sets it, this is an equal-value
        /// assignment that their setter accepts.
        /// </summary>
        public static MulticastGroupFieldBase StaticUnpack(BinaryReader reader)
        {
            var mask = (MulticastGroupType) 0;

            try
            {
                mask = (MulticastGroupType) reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Mask");
            }

            {
                // Tried in order, and each mask value matches at most one branch.
                if (mask == MulticastGroupType.DomainID)
                {
                    var data = new MulticastGroupFieldDomain();
                    data.Mask = mask;
                    data.UnpackClassifiedFields(reader);
                    return data;
                }
            }

            {
                if (mask == MulticastGroupType.Vid)
                {
                    var data = new MulticastGroupFieldVid();
                    data.Mask = mask;
                    data.UnpackClassifiedFields(reader);
                    return data;
                }
            }

            {
                if (mask == MulticastGroupType.IPv4SA)
                {
                    var data = new MulticastGroupFieldIPv4SA();
                    data.Mask = mask;
                    data.UnpackClassifiedFields(reader);
                    return data;
                }
            }

            {
                if (mask == MulticastGroupType.IPv4DA)
                {
                    var data = new MulticastGroupFieldIPv4DA();
                    data.Mask = mask;
                    data.UnpackClassifiedFields(reader);
                    return data;
                }
            }

            {
                if (mask == MulticastGroupType.IPv6SA)
                {
                    var data = new MulticastGroupFieldIPv6SA();
                    data.Mask = mask;
                    data.UnpackClassifiedFields(reader);
                    return data;
                }
            }

            {
                if (mask == MulticastGroupType.IPv6DA)
                {
                    var data = new MulticastGroupFieldIPv6DA();
                    data.Mask = mask;
                    data.UnpackClassifiedFields(reader);
                    return data;
                }
            }

            {
                if (mask == MulticastGroupType.MacDA)
                {
                    var data = new MulticastGroupFieldMacDA();
                    data.Mask = mask;
                    data.UnpackClassifiedFields(reader);
                    return data;
                }
            }

            {
                // Any mask with no branch above, including zero, decodes as
                // MulticastGroupFieldUnknown rather than failing here. How many payload bytes are
                // consumed is then up to that subtype's UnpackClassifiedFields.
                var data = new MulticastGroupFieldUnknown();
                data.Mask = mask;
                data.UnpackClassifiedFields(reader);
                return data;
            }
        }

        protected int GetCommonByteLength()
        {
            int len = 0;
            // One byte for Mask, the same width Pack writes.
            len += sizeof(byte);
            return len;
        }

        protected abstract int GetSpecificByteLength();

        /// <summary>
        /// Gets the length of the object in bytes when it is packed.
        /// </summary>
        /// <returns>A non-negative value representing the length of the packed
        /// structure in bytes.</returns>
        /// <exception cref="ArgumentException">Thrown when the value of a component
        /// size determining field is not within the specifications of a length
        /// determining field. Typically this exception is a result of setting a
        /// variable length array that is too long.</exception>
        public int GetByteLength()
        {
            // For example, an IPv6SA field gives 1 + 16 = 17 bytes.
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        public abstract object Clone();
    }
}
