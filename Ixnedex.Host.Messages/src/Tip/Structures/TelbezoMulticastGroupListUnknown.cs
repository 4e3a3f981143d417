using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// TELBEZO Multicast Group List with an Unknown Type
    /// </summary>
    public class TelbezoMulticastGroupListUnknown : TelbezoMulticastGroupListBase, IEquatable<TelbezoMulticastGroupListUnknown>
    {
        /// <summary>
        /// Default constructor for a TELBEZO Multicast Group List with an Unknown Type
        /// </summary>
        public TelbezoMulticastGroupListUnknown()
        {
            // The default label type is IdDa; StaticUnpack then sets the label type that was
            // actually read.
            base.LblType = TelbezoMulticastLabelType.IdDa;
        }

        #region Equals
        /// <summary>
        /// Indicates if the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        public bool Equals(TelbezoMulticastGroupListUnknown other)
        {
            if (other == null)
            {
                return false;
            }

            // Only the label type is compared, since this type carries no other fields.
            return base.Equals(other);
        }

        /// <summary>
        /// Indicates if the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        public override bool Equals(TelbezoMulticastGroupListBase other)
        {
            return other != null &&
                typeof(TelbezoMulticastGroupListUnknown).IsAssignableFrom(other.GetType()) &&
                Equals((TelbezoMulticastGroupListUnknown)other);
        }

        #endregion

        #region Pack
        /// <summary>
        /// Packs the current message part into an instance of <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The <see cref="BinaryWriter"/> to pack the message part into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Writes just the label type byte, so an Unknown list packs to 1 byte.
            base.Pack(writer); // Common fields
        }
        #endregion


        #region CloneSpecific
        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public TelbezoMulticastGroupListUnknown CloneSpecific()
        {
            // The label type is copied, so a clone keeps whatever the original held.
            TelbezoMulticastGroupListUnknown ret = new TelbezoMulticastGroupListUnknown();
            ret.LblType = this.LblType;
            return ret;
        }
        #endregion

        #region GetSpecificByteLength
        /// <summary>
        /// Returns the number of bytes required to pack the current structure.
        /// </summary>
        /// <returns>The number of bytes required to pack the current structure.</returns>
        protected override int GetSpecificByteLength()
        {
            int ret = 0;
            // No specific bytes, so GetByteLength returns 1.
            return ret;
        }
        #endregion

        #region UnpackClassifiedFields
        /// <summary>
        /// Unpack the type-specific fields
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // no fields
        }
        #endregion

        #region Clone
        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
}
