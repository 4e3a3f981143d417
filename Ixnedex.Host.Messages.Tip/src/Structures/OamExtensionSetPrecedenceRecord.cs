using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// A packable class describing OamExtensionSetPrecedenceRecord.
	/// </summary>
	public sealed class OamExtensionSetPrecedenceRecord : PackableBase, ICustomType, IEquatable<OamExtensionSetPrecedenceRecord>
	{
		#region Private Fields

		/// <summary>
		/// The wire layout is the type byte followed by the precedence byte.
		/// </summary>
		private OamExtensionSetType type;
		private byte precedence;

		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public OamExtensionSetPrecedenceRecord()
		{
			type = OamExtensionSetType.Unused;
			precedence = 0;
		}

		/// <summary>
		/// Basic constructor with fields
		/// </summary>
		public OamExtensionSetPrecedenceRecord(OamExtensionSetType type, byte precedence)
			: this()
		{
			// Assigned through the properties after the default constructor has set the defaults.
			Type = type;
			Precedence = precedence;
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
		/// Gets or sets the precedence field.
		/// </summary>
		public byte Precedence
		{
			get
			{
				return precedence;
			}

			set
			{
				precedence = value;
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Checks to see if a Type object is equal to this one.
		/// </summary>
		/// <param name="other">The object to compare to.</param>
		/// <returns>True if they are equal.</returns>
		public bool Equals(OamExtensionSetPrecedenceRecord other)
		{
			if (other == null)
			{
				return false;
			}

			// Equality covers both packed bytes, so records match only if they would pack
			// identically.
			return
				Type.Equals(other.Type) &&
				Precedence.Equals(other.Precedence);
		}

		/// <summary>
		/// Packs this type.
		/// </summary>
		/// <param name="writer">The writer to send the data to.</param>
		public override void Pack(BinaryWriter writer)
		{
			// Type is packed as one byte, followed by precedence as one raw byte.
			writer.Write((byte)Type);
			writer.Write(Precedence);
		}

		/// <summary>
		/// Makes a deep copy of this object.
		/// </summary>
		/// <returns>The new copy of this object.</returns>
		public OamExtensionSetPrecedenceRecord Clone()
		{
			var ret = new OamExtensionSetPrecedenceRecord();
			ret.Type = Type;
			ret.Precedence = Precedence;
			return ret;
		}

		/// <summary>
		/// Gets the byte length of this type.
		/// </summary>
		/// <returns>The size of this type.</returns>
		public int GetByteLength()
		{
			// Fixed size of 2 bytes.
			var ret = 0;
			ret += 1; // type
			ret += 1; // precedence
			return ret;
		}

		/// <summary>
		/// Unpacks this type.
		/// </summary>
		/// <param name="reader">The reader to use to get data.</param>
		public override void Unpack(BinaryReader reader)
		{
			Type = (OamExtensionSetType)reader.ReadByte();
			Precedence = reader.ReadByte();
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
