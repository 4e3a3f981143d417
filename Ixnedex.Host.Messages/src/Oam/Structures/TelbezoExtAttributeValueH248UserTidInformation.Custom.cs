using System;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public partial class TelbezoExtAttributeValueH248UserTidInformation : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueH248UserTidInformation>
	{
		private System.Collections.ObjectModel.ReadOnlyCollection<byte> unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(new byte[0]);

		private Ixnedex.Host.MessageFramework.BoundedList<byte> name;
		private byte widthCache;

		/// <summary>
		/// Primary constructor.
		/// </summary>
		public TelbezoExtAttributeValueH248UserTidInformation()
		{
			// Defaults
			this.name = new MessageFramework.BoundedList<byte>(32, 32);

			// The base setter is called because the overriding setter only validates and never
			// stores.
			base.Leaf = TelbezoLeafExtAttribute.H248UserTidInformation;
		}

		/// <summary>
		/// Secondary primary constructor.
		/// </summary>
		/// <param name="name"><see cref="Name"/></param>
		/// <exception cref="System.ArgumentNullException">
		///	 name was set to null.
		///</exception>		
		public TelbezoExtAttributeValueH248UserTidInformation(System.Collections.Generic.IList<byte> name)
			: this()
		{
			// The entries are copied into the existing 32 to 32 list, so the fixed bounds are
			// kept.
			this.Name.SetEntries(name);
		}

		/// <summary>
		/// Equality operator.
		/// </summary>
		/// <param name="other">The <see cref="TelbezoExtAttributeValueH248UserTidInformation"/> instance to check for equality.</param>
		/// <returns>True if this instance equals the other instance, false otherwise.</returns>
		public bool Equals(TelbezoExtAttributeValueH248UserTidInformation other)
		{
			if (other == null)
			{
				return false;
			}

			return base.Equals(other) &&
				   Name.EntriesEqual(other.Name) &&
				   HasName == other.HasName;
		}

		/// <summary>
		/// Generics based virtual equals function.
		/// </summary>
		/// <param name="other">The object instance to check for equality with this instance.</param>
		/// <returns>True if this instance equals the other instance, false otherwise.</returns>
		public override bool Equals(TelbezoExtAttributeValueBase other)
		{
			return (other != null) && (typeof(TelbezoExtAttributeValueH248UserTidInformation).IsAssignableFrom(other.GetType())) && Equals((TelbezoExtAttributeValueH248UserTidInformation)other);
		}

		/// <summary>
		/// Pack the structure into a BinaryWriter.
		/// </summary>
		/// <param name="writer">The BinaryWriter to write the structures binary data to.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);

			writer.Write(Width);

			if (HasName)
			{
				for(int i = 0; i < Name.Count; ++i)
				{
					writer.Write(Name[i]);

				}
			}

			for(int i = 0; i < unparsedBytes.Count; ++i)
			{
				writer.Write(unparsedBytes[i]);
			}
		}

		/// <summary>
		/// Clones the structure. Takes advantage of the fact that we know, at compile time, what the type being cloned is.
		/// </summary>
		/// <returns>The cloned structure.</returns>
		public TelbezoExtAttributeValueH248UserTidInformation CloneSpecific()
		{
			TelbezoExtAttributeValueH248UserTidInformation clone = new TelbezoExtAttributeValueH248UserTidInformation();

			// The name, unparsed bytes and width cache are copied, so the clone matches the original.
			clone.Name = Name.Clone();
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
			if (HasName)
			{
				// This must stay equal to the 32 used in Width and to the list bounds.
				length += 32;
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

			// The cache is stored before parsing because HasName depends on it.
			widthCache = tempWidth;

			try
			{
				if (HasName)
				{
					// Exactly 32 bytes are read into place, and a width under 32 makes a read
					// fail, which is reported as Name.
					for(int i = 0; i < Name.Count; ++i)
					{
						Name[i] = reader.ReadByte();
					}
				}
			}
			catch (Exception)
			{
				throw new MessageFramework.MessageUnpackException("Name");
			}


			// Bytes after the name and within the width are kept as unparsed bytes.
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
