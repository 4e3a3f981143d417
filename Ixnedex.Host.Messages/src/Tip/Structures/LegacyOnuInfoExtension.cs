using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Vendor extension block with a 16-bit Extensions directive first. The directive value selects
    /// the subtype.
    /// </summary>
    public abstract class LegacyOnuInfoExtension : PackableNotifyBase, ICustomType, IEquatable<LegacyOnuInfoExtension>
    {
        private LegacyOnuInfoExtensions extensions;

        public LegacyOnuInfoExtension()
        {
            extensions = 0;
        }

        /// <summary>
        /// The directive that chooses which extensions to apply
        /// </summary>
        public virtual LegacyOnuInfoExtensions Extensions
        {
            get
            {
                return extensions;
            }

            set
            {
                if (value == Extensions)
                {
                    return;
                }

                extensions = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Extensions"));
            }
        }

        /// <summary>
        /// Checks if this instance is considered to be the same value
        /// as another object.
        /// </summary>
        /// <param name="other">The other object.</param>
        /// <returns>A boolean value indicating whether this instance is
        /// considered to be the same value as <c>other</c>.</returns>
        public virtual bool Equals(LegacyOnuInfoExtension other)
        {
            if (other == null)
            {
                return false;
            }

            return true
                && Extensions.Equals(other.Extensions);
        }

        /// <summary>
        /// Writes the directive as a 16-bit little-endian value; the subtype body follows it.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((ushort) Extensions);
        }

        public override void Unpack(BinaryReader reader)
        {
            UnpackCommonFields(ref reader);
            UnpackClassifiedFields(reader);
        }

        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            try
            {
                Extensions = (LegacyOnuInfoExtensions) reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Extensions");
            }

        }

        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        /// <summary>
        /// Reads the directive before any object exists, so the subtype can be chosen. Any value
        /// other than Ixnedex decodes as OnuInfoExtensionUnknown.
        /// </summary>
        public static LegacyOnuInfoExtension StaticUnpack(BinaryReader reader)
        {
            var extensions = (LegacyOnuInfoExtensions) 0;

            try
            {
                extensions = (LegacyOnuInfoExtensions) reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Extensions");
            }

            {
                if (extensions == LegacyOnuInfoExtensions.Ixnedex)
                {
                    var data = new LegacyOnuInfoExtensionIxnedex();
                    data.Extensions = extensions;
                    data.UnpackClassifiedFields(reader);
                    return data;
                }
            }

            {
                var data = new OnuInfoExtensionUnknown();
                data.Extensions = extensions;
                data.UnpackClassifiedFields(reader);
                return data;
            }
        }

        /// <summary>
        /// Always 2: the ushort directive.
        /// </summary>
        protected int GetCommonByteLength()
        {
            int len = 0;
            len += sizeof(ushort);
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
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        public abstract object Clone();
    }
}
