using System;
using System.IO;
using System.Linq;

using Utilities;

using Ixnedex.Host.OltCommunication;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	#region Class Definition

	/// <summary>
	/// This TLV holds the unparsed contents of an unknown ONU information TLV.
	/// </summary>
	public class OnuInfoTlvUnknown : OnuInfoTlv,
                                     IEquatable<OnuInfoTlvUnknown>
	{
		#region Construction

		/// <summary>
		/// Constructs a new OnuInfoTlvUnknown.
		/// </summary>
		public OnuInfoTlvUnknown()
		{
            // The vendor field is set to the zero enum value because this record carries no
            // recognised vendor.
            VendorOui = (WellKnownOui)0;
		}

		#endregion

		#region Custom Type Support

		/// <summary>
		/// Compares the OnuInfoTlvUnknown to another OnuInfoTlvUnknown for equality.
		/// </summary>
		/// <param name="other">The OnuInfoTlvUnknown to compare to.</param>
		/// <returns>True if other is equal to this; false otherwise.</returns>
		public bool Equals(OnuInfoTlvUnknown other)
		{
			// A null other is never equal, so base.Equals is not reached with null.
			if (other == null)
			{
				return false;
			}

			// Only the state compared by the base class counts toward equality; the bytes captured
			// at unpack are not compared here.
			return base.Equals(other);
		}

        /// <summary>
        /// Compares the OnuInfoTlv for equality.
        /// </summary>
        /// <param name="other">The OnuInfoTlv to compare to.</param>
        /// <returns>True if other is equal to this; false otherwise.</returns>
        public override bool Equals(OnuInfoTlv other)
        {
            // The IsAssignableFrom test lets only OnuInfoTlvUnknown and its subclasses pass, so
            // the cast that follows cannot fail.
            return ((other != null) && (typeof(OnuInfoTlvUnknown).IsAssignableFrom(other.GetType())) &&
                    this.Equals((OnuInfoTlvUnknown)other));
        }

        /// <summary>
        /// Packs this OnuInfoTlvUnknown into the specified BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter to pack into.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Only the base fields are written; this type packs nothing of its own.
            base.Pack(writer);
        }

		/// <summary>
		/// Creates a derived type-specific copy.
		/// </summary>
		/// <returns>A copy of the object.</returns>
		public OnuInfoTlvUnknown CloneSpecific()
		{
			// The clone is a field-by-field copy, so it keeps the base fields and the bytes captured at unpack.
			OnuInfoTlvUnknown clone = (OnuInfoTlvUnknown)this.MemberwiseClone();

			return clone;
		}

		/// <summary>
		/// Gets the length of the derived type
		/// </summary>
		/// <returns>The length, in bytes, of the message.</returns>
		protected override int GetSpecificByteLength()
		{
			// Zero because Pack adds no bytes beyond the base fields.
			int length = 0;

			return length;
		}

        /// <summary>
        /// Unpacks the classified fields of this TLV from a BinaryReader
        /// </summary>
        /// <param name="reader">The BinaryReader to unpack from.</param>
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            // This consumes every byte from the current position to the end of the stream, so the
            // reader must be bounded to this record alone or it will take later data too. At the
            // end of the stream the result is an empty collection.
            this.unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Creates a copy of this object.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public override Object Clone()
        {
            return this.CloneSpecific();
        }

		#endregion
	}

	#endregion
}
