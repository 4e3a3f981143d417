using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// A packable class describing OamExtensionSetInfoTrimmed.
	/// </summary>
	public sealed class OamExtensionSetInfoTrimmed : PackableBase, ICustomType, IEquatable<OamExtensionSetInfoTrimmed>
	{
		#region Private Fields

		/// <summary>
		/// Holds only the first two fields of OamExtensionSetInfo, in the same order, for the
		/// shorter form.
		/// </summary>
		private OamExtensionSetType type;
		private byte length;

		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public OamExtensionSetInfoTrimmed()
		{
			type = OamExtensionSetType.Unused;
			length = 0;
		}

		/// <summary>
		/// Basic constructor with fields
		/// </summary>
		public OamExtensionSetInfoTrimmed(OamExtensionSetType type, byte length)
			: this()
		{
			// Goes through the properties after the default constructor so any later setter logic
			// also applies here.
			Type = type;
			Length = length;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the type field.
		/// </summary>
		public OamExtensionSetType Type
		{
			get
			{
				return type;
			}

			set
			{
				type = value;
			}
		}

		/// <summary>
		/// Gets or sets the length field.
		/// </summary>
		public byte Length
		{
			get
			{
				return length;
			}

			set
			{
				length = value;
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Checks to see if a Type object is equal to this one.
		/// </summary>
		/// <param name="other">The object to compare to.</param>
		/// <returns>True if they are equal.</returns>
		public bool Equals(OamExtensionSetInfoTrimmed other)
		{
			if (other == null)
			{
				return false;
			}

			// Only type and length are compared, matching the two bytes that are packed.
			return
				Type.Equals(other.Type) &&
				Length.Equals(other.Length);
		}

		/// <summary>
		/// Packs this type.
		/// </summary>
		/// <param name="writer">The writer to send the data to.</param>
		public override void Pack(BinaryWriter writer)
		{
			// Writes the same first two bytes as OamExtensionSetInfo.Pack, so the two forms share
			// a prefix.
			writer.Write((byte)Type);
			writer.Write(Length);
		}

		/// <summary>
		/// Makes a deep copy of this object.
		/// </summary>
		/// <returns>The new copy of this object.</returns>
		public OamExtensionSetInfoTrimmed Clone()
		{
			var ret = new OamExtensionSetInfoTrimmed();
			ret.Type = Type;
			ret.Length = Length;
			return ret;
		}

		/// <summary>
		/// Gets the byte length of this type.
		/// </summary>
		/// <returns>The size of this type.</returns>
		public int GetByteLength()
		{
			// Fixed size of 2 bytes: one for type, one for length.
			var ret = 0;
			ret += 1; // type
			ret += 1; // length
			return ret;
		}

		/// <summary>
		/// Unpacks this type.
		/// </summary>
		/// <param name="reader">The reader to use to get data.</param>
		public override void Unpack(BinaryReader reader)
		{
			// Reads exactly two bytes; any data that the length byte refers to is left in the
			// reader.
			Type = (OamExtensionSetType)reader.ReadByte();
			Length = reader.ReadByte();
		}

		#endregion

		#region IClonable Explicit Memebers

		object ICloneable.Clone()
		{
			return Clone();
		}


		#endregion
	}


}
