using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// A packable class describing OamExtensionSetInfo.
	/// </summary>
	public sealed class OamExtensionSetInfo : PackableBase, ICustomType, IEquatable<OamExtensionSetInfo>
	{
		#region Private Fields

		/// <summary>
		/// Field order here matches the wire order used by Pack and Unpack: type, length, version,
		/// oui, state.
		/// </summary>
		private OamExtensionSetType type;
		private byte length;
		private byte version;
		private Oui oui;
		private OamExtensionSetState state;

		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public OamExtensionSetInfo()
		{
			type = OamExtensionSetType.Unused;
			length = 0;
			version = 0;
			// Oui starts as a fresh instance so Pack, Unpack, Clone and GetByteLength can call
			// into it without a null check.
			oui = new Oui();
			state = OamExtensionSetState.Disabled;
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

		/// <summary>
		/// Gets or sets the version field.
		/// </summary>
		public byte Version
		{
			get
			{
				return version;
			}

			set
			{
				version = value;
			}
		}

		/// <summary>
		/// Gets or sets the oui field.
		/// </summary>
		public Oui Oui
		{
			get
			{
				return oui;
			}

			set
			{
				// Rejecting null keeps the non-null Oui invariant that every method of this class
				// relies on.
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				oui = value;
			}
		}

		/// <summary>
		/// Gets or sets the state field.
		/// </summary>
		public OamExtensionSetState State
		{
			get
			{
				return state;
			}

			set
			{
				state = value;
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Checks to see if a Type object is equal to this one.
		/// </summary>
		/// <param name="other">The object to compare to.</param>
		/// <returns>True if they are equal.</returns>
		public bool Equals(OamExtensionSetInfo other)
		{
			if (other == null)
			{
				return false;
			}

			// Equality compares every field, including Oui by its own Equals, so two records
			// differ if any packed byte would differ.
			return
				Type.Equals(other.Type) &&
				Length.Equals(other.Length) &&
				Version.Equals(other.Version) &&
				Oui.Equals(other.Oui) &&
				State.Equals(other.State);
		}

		/// <summary>
		/// Packs this type.
		/// </summary>
		/// <param name="writer">The writer to send the data to.</param>
		public override void Pack(BinaryWriter writer)
		{
			// Each enum is written as a single byte; values above 255 cannot occur because the
			// descriptors declare byte-based enums.
			writer.Write((byte)Type);
			writer.Write(Length);
			writer.Write(Version);
			// The Oui is packed in place between version and state, so its byte count shifts the
			// offset of the state byte.
			Oui.Pack(writer);
			writer.Write((byte)State);
		}

		/// <summary>
		/// Makes a deep copy of this object.
		/// </summary>
		/// <returns>The new copy of this object.</returns>
		public OamExtensionSetInfo Clone()
		{
			var ret = new OamExtensionSetInfo();
			ret.Type = Type;
			ret.Length = Length;
			ret.Version = Version;
			// Oui is cloned rather than shared so edits to the copy's Oui do not change this
			// instance.
			ret.Oui = Oui.Clone();
			ret.State = State;
			return ret;
		}

		/// <summary>
		/// Gets the byte length of this type.
		/// </summary>
		/// <returns>The size of this type.</returns>
		public int GetByteLength()
		{
			// Total is 4 bytes plus the Oui length; for a 3-byte Oui this gives 7.
			var ret = 0;
			ret += 1; // type
			ret += 1; // length
			ret += 1; // version
			ret += Oui.GetByteLength(); // oui
			ret += 1; // state
			return ret;
		}

		/// <summary>
		/// Unpacks this type.
		/// </summary>
		/// <param name="reader">The reader to use to get data.</param>
		public override void Unpack(BinaryReader reader)
		{
			// Unpack must read in exactly the order Pack writes; an unknown byte still casts into
			// the enum without error.
			Type = (OamExtensionSetType)reader.ReadByte();
			Length = reader.ReadByte();
			Version = reader.ReadByte();
			// The existing Oui instance is filled in place rather than replaced.
			Oui.Unpack(reader);
			State = (OamExtensionSetState)reader.ReadByte();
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
