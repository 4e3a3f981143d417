using System;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Unknown type of multicast group field
    /// </summary>
    public class MulticastGroupFieldUnknown : MulticastGroupFieldBase, IEquatable<MulticastGroupFieldUnknown>
    {
        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public MulticastGroupFieldUnknown()
        {
            Mask = 0;
        } // ctor

        #endregion



        #region Public methods

        /// <summary>
        /// Whether or not this instance equals the other instance
        /// </summary>
        /// <param name="other">Other instance</param>
        /// <returns>True if equal</returns>
        public Boolean Equals(MulticastGroupFieldUnknown other)
        {
            if (other == null) return false;

            // This type has no fields of its own, so equality comes down to the base comparison.
            return base.Equals(other);
        } // Equals()


        /// <summary>
        /// Packs this instance to byte format
        /// </summary>
        /// <param name="writer">Where to pack to</param>
        public override void Pack(BinaryWriter writer)
        {
            // Only the base part is written. This type adds no bytes, which is why
            // GetSpecificByteLength returns 0.
            base.Pack(writer);
        } // Pack()


        /// <summary>
        /// Return a deep copy of this object
        /// </summary>
        /// <returns>Deep copy</returns>
        public MulticastGroupFieldUnknown CloneSpecific()
        {
            var result = new MulticastGroupFieldUnknown();
            result.Mask = Mask;

            return result;
        } // CloneSpecific()

        #endregion



        #region MulticastGroupFieldBase overrides

        /// <summary>
        /// Whether or not these instances are equal
        /// </summary>
        /// <param name="other">Other instance</param>
        /// <returns>True if equal</returns>
        public override Boolean Equals(MulticastGroupFieldBase other)
        {
            // The check uses IsAssignableFrom, so instances of types derived from this one also
            // pass before the cast.
            return other != null && typeof (MulticastGroupFieldUnknown).IsAssignableFrom(other.GetType()) && Equals((MulticastGroupFieldUnknown) other);
        } // Equals



        /// <summary>
        /// Return the length required to store the specific portion of this object
        /// </summary>
        /// <returns>Return the length required to store the specific portion of this object</returns>
        protected override Int32 GetSpecificByteLength()
        {
            // The specific part is zero bytes. The total length is whatever the base part needs.
            Int32 result = 0;

            return result;
        } // GetSpecificByteLength()



        /// <summary>
        /// Unpacks the classified fields from the stream
        /// </summary>
        /// <param name="reader">Where to read</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
        } // UnpackClassifiedFields()
        #endregion



        #region ICloneable implementation

        /// <summary>
        /// Deep copy clone
        /// </summary>
        /// <returns>Deep copy</returns>
        public override object Clone()
        {
            return CloneSpecific();
        } // Clone()
        #endregion
    } // class MulticastGroupFieldUnknown
} // namespace
