namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using System.IO;

    /// <summary>
    /// Parameters for unknown ONU information vendor-specific extensions
    /// </summary>
    public sealed class OnuInfoExtensionUnknown : LegacyOnuInfoExtension, IEquatable<OnuInfoExtensionUnknown>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OnuInfoExtensionUnknown"/> class.
        /// </summary>
        public OnuInfoExtensionUnknown()
        {
            // The extension kind is fixed to Unknown at construction, so the base class always
            // identifies this type.
            this.Extensions = LegacyOnuInfoExtensions.Unknown;
        }

        /// <summary>
        /// Determines whether or not this instance and a specified <see cref="OnuInfoExtensionUnknown"/>
        /// object have the same value.
        /// </summary>
        /// <param name="other">The object to be compared to this instance.</param>
        /// <returns>
        /// true if the value of this instance is the same as the value of the 
        /// other parameter, otherwise false.
        /// </returns>
        public bool Equals(OnuInfoExtensionUnknown other)
        {

            // A null argument compares unequal instead of throwing.
            if (other == null)
            {
                return false;
            }
            
            // This type adds no fields of its own, so equality depends entirely on the base
            // comparison.
            return base.Equals((LegacyOnuInfoExtension)other);
        }

        /// <inheritdoc />
        public override bool Equals(LegacyOnuInfoExtension other)
        {
            // Only another OnuInfoExtensionUnknown or a subtype can be equal, so extensions of
            // other kinds never match.
            return other != null
                && typeof(OnuInfoExtensionUnknown).IsAssignableFrom(other.GetType())
                && this.Equals((OnuInfoExtensionUnknown)other);
        }

        /// <summary>
        /// Writes this instance to a <see cref="BinaryWriter"/> stream.
        /// </summary>
        /// <param name="writer">The writer object to write this instance to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Only the base fields are written; this type adds nothing to the stream.
            base.Pack(writer);
        }

        /// <inheritdoc />
        public OnuInfoExtensionUnknown CloneSpecific()
        {
            // This type has no fields of its own; the base kind is copied, as unpacking may set it.
            var clone = new OnuInfoExtensionUnknown();
            clone.Extensions = Extensions;

            return clone;
        }

        /// <summary>
        /// Retrieves the length of this instance in bytes.
        /// </summary>
        /// <returns>The length of this instance in bytes.</returns>
        protected override int GetSpecificByteLength()
        {
            // This type has no fields of its own, so it adds zero bytes beyond the base length.
            int length = 0;

            return length;
        }

        /// <summary>
        /// Attempts to unpack only the non-CustomType fields of this instance.
        /// </summary>
        /// <param name="reader">The reader object that contains the packed fields to unpack.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
        }

        /// <summary>
        /// Returns a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public override object Clone()
        {
            // The override returns the typed clone built by CloneSpecific.
            return this.CloneSpecific();
        }
    }
}
