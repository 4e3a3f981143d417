using System;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	using MessageFramework;

	/// <summary>Firmware upgrade session options (unknown).</summary>
	public class TftpSessionOptionsUnknown : TftpSessionOptionsBase, IEquatable<TftpSessionOptionsUnknown>
	{
		/// <summary>Basic constructor.</summary>
		public TftpSessionOptionsUnknown()
		{
			// This variant has no fields of its own, so on the wire it is only the base header
			// with the None session type.
			SessionType = TftpSessionType.None;
		}

		/// <summary>Indicates whether this instance is equal to another instance.</summary>
		/// <param name="other">An instance to compare with this instance.</param>
		/// <returns>true if this instance represents the same value as another instance; otherwise, false.</returns>
		public new bool Equals(TftpSessionOptionsUnknown other)
		{
			// A null argument is never equal. Otherwise equality rests on the base fields alone,
			// since this type adds none.
			if (ReferenceEquals(other, null)) return false;
			if (!base.Equals(other)) return false;
			
			return true;
		}

		/// <summary>Indicates whether this instance is equal to a specific other instance of a derived type.</summary>
		/// <param name="other">An instance to compare with this instance.</param>
		/// <returns>true if this instance represents the same value as another instance; otherwise, false.</returns>
		public override bool Equals(TftpSessionOptionsBase other)
		{
			// The type test accepts this class or any subclass before casting, so comparing
			// against a different options variant returns false instead of throwing.
			return !ReferenceEquals(other, null) && typeof(TftpSessionOptionsUnknown).IsAssignableFrom(other.GetType()) && Equals((TftpSessionOptionsUnknown) other);
		}

		/// <summary>Writes the data structure using a BinaryWriter.</summary>
		/// <param name="writer">The BinaryWriter to write data to.</param>
		public override void Pack(BinaryWriter writer)
		{
			// Only the base part is written, which matches the zero specific length below.
			base.Pack(writer);	
		}

		/// <summary>Clones this instance along with its specific type information.</summary>
		/// <returns>A clone of this instance with its specific type information.</returns>
		public TftpSessionOptionsUnknown CloneSpecific()
		{
			// The raw session type is copied; there is nothing else to copy.
			TftpSessionOptionsUnknown result = new TftpSessionOptionsUnknown();
			result.SessionType = SessionType;
			return result;
		}

		/// <summary>Gets the byte length of the classified-specific fields.</summary>
		/// <returns>The byte length of the classified-specific fields.</returns>
		protected override int GetSpecificByteLength()
		{
			// Zero bytes follow the base part. The total length equals the base length.
			int length = 0;
			return length;
		}

		/// <summary>Reads data into classified-specific fields using a BinaryReader.</summary>
		/// <param name="reader">The BinaryReader to read data from.</param>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
		}

		/// <summary>Creates a copy of this instance.</summary>
		/// <returns>A copy of this instance.</returns>
		public override object Clone()
		{
			// Routes ICloneable through the typed clone, so both paths give the same result.
			return CloneSpecific();
		}
	}
}
