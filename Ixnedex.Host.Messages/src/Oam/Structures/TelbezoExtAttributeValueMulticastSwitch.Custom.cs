using System;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public partial class TelbezoExtAttributeValueMulticastSwitch : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueMulticastSwitch>
	{
		private System.Collections.ObjectModel.ReadOnlyCollection<byte> unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(new byte[0]);

		private TelbezoMulticastSwitchMode mode;
		private byte widthCache;

		/// <summary>
		/// Primary constructor.
		/// </summary>
		public TelbezoExtAttributeValueMulticastSwitch()
		{
			// Defaults
			this.mode = TelbezoMulticastSwitchMode.IgmpSnooping;

			// The base setter is called because the overriding setter only validates and never
			// stores.
			base.Leaf = TelbezoLeafExtAttribute.MulticastSwitch;
		}

		/// <summary>
		/// Secondary primary constructor.
		/// </summary>
		/// <param name="mode"><see cref="Mode"/></param>		
		public TelbezoExtAttributeValueMulticastSwitch(TelbezoMulticastSwitchMode mode)
			: this()
		{
			this.Mode = mode;
		}

		/// <summary>
		/// Equality operator.
		/// </summary>
		/// <param name="other">The <see cref="TelbezoExtAttributeValueMulticastSwitch"/> instance to check for equality.</param>
		/// <returns>True if this instance equals the other instance, false otherwise.</returns>
		public bool Equals(TelbezoExtAttributeValueMulticastSwitch other)
		{
			if (other == null)
			{
				return false;
			}

			return base.Equals(other) &&
				   Mode.Equals(other.Mode) &&
				   HasMode == other.HasMode;
		}

		/// <summary>
		/// Generics based virtual equals function.
		/// </summary>
		/// <param name="other">The object instance to check for equality with this instance.</param>
		/// <returns>True if this instance equals the other instance, false otherwise.</returns>
		public override bool Equals(TelbezoExtAttributeValueBase other)
		{
			return (other != null) && (typeof(TelbezoExtAttributeValueMulticastSwitch).IsAssignableFrom(other.GetType())) && Equals((TelbezoExtAttributeValueMulticastSwitch)other);
		}

		/// <summary>
		/// Pack the structure into a BinaryWriter.
		/// </summary>
		/// <param name="writer">The BinaryWriter to write the structures binary data to.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);

			writer.Write(Width);

			if (HasMode)
			{
				// Only the low byte of the enum is written, which matches the single byte read in
				// unpack.
				writer.Write((byte)Mode);
			}

			foreach (byte unparsedByte in unparsedBytes)
			{
				writer.Write(unparsedByte);
			}
		}

		/// <summary>
		/// Clones the structure. Takes advantage of the fact that we know, at compile time, what the type being cloned is.
		/// </summary>
		/// <returns>The cloned structure.</returns>
		public TelbezoExtAttributeValueMulticastSwitch CloneSpecific()
		{
			TelbezoExtAttributeValueMulticastSwitch clone = new TelbezoExtAttributeValueMulticastSwitch();

			// The mode, the unparsed bytes and the width cache are copied.
			clone.Mode = Mode;
			clone.unparsedBytes = unparsedBytes;
			clone.widthCache = widthCache;

			return clone;
		}

		/// <summary>
		/// Gets the byte length of the structure when serialized (<see cref="System.Int32"/>).
		/// </summary>
		/// <returns>The byte length of the structure when serialized.</returns>
		protected override int GetSpecificByteLength()
		{
			int length = 0;

			length += unparsedBytes.Count;
			length += 1;
			if (HasMode)
			{
				length += 1;
			}

			return length;
		}

		/// <summary>
		/// Unpacks the classified fields.
		/// </summary>
		/// <param name="reader">Reader provides the field bytes.</param>
		protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
		{
			byte tempWidth = 0;

			try
			{
				tempWidth = reader.ReadByte();

				// A width of 0 allows 128 bytes, 1 to 127 allow that many, and 128 or more allow
				// none.
				reader = (System.IO.BinaryReader)Activator.CreateInstance(reader.GetType(), new object[] { new Utilities.ConstrainedStream(reader.BaseStream, tempWidth == 0 ? 128 : (tempWidth < 128 ? tempWidth : 0)) });
			}
			catch (Exception)
			{
				throw new MessageFramework.MessageUnpackException("Width");
			}

			// The cache is stored before parsing because HasMode depends on it.
			widthCache = tempWidth;

			try
			{
				if (HasMode)
				{
					// Any byte is cast to the enum without range checking, so values outside the
					// enum are kept as they are.
					Mode = (TelbezoMulticastSwitchMode)reader.ReadByte();
				}
			}
			catch (Exception)
			{
				throw new MessageFramework.MessageUnpackException("Mode");
			}


			// Bytes left within the width are kept as unparsed bytes, so they are written back
			// out.
			unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}


		/// <summary>
		/// Generics based virtual clone function.
		/// </summary>
		/// <returns>The cloned structure.</returns>
		public override object Clone()
		{
			return CloneSpecific();
		}
	}
}
