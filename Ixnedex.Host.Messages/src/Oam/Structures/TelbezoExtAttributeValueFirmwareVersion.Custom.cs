using System;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public partial class TelbezoExtAttributeValueFirmwareVersion : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueFirmwareVersion>
	{
		private System.Collections.ObjectModel.ReadOnlyCollection<byte> unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(new byte[0]);

		private Ixnedex.Host.MessageFramework.BoundedList<byte> firmwareVersion;
		private byte widthCache;

		/// <summary>
		/// Primary constructor.
		/// </summary>
		public TelbezoExtAttributeValueFirmwareVersion()
		{
			// Defaults
			this.firmwareVersion = new MessageFramework.BoundedList<byte>();

			// The base setter is called because the overriding setter only validates and never
			// stores.
			base.Leaf = TelbezoLeafExtAttribute.FirmwareVersion;
		}

		/// <summary>
		/// Secondary primary constructor.
		/// </summary>
		/// <param name="firmwareVersion"><see cref="FirmwareVersion"/></param>
		/// <exception cref="System.ArgumentNullException">
		///	 firmwareVersion was set to null.
		///</exception>		
		public TelbezoExtAttributeValueFirmwareVersion(System.Collections.Generic.IEnumerable<byte> firmwareVersion)
			: this()
		{
			// Entries are appended to the default list instead of replacing it, so the bounds stay
			// as the setter expects.
			this.FirmwareVersion.AddRange(firmwareVersion);
		}

		/// <summary>
		/// Secondary primary constructor.
		/// </summary>
		/// <param name="firmwareVersion"><see cref="FirmwareVersion"/></param>
		/// <exception cref="System.ArgumentNullException">
		///	 firmwareVersion was set to null.
		///</exception>		
		public TelbezoExtAttributeValueFirmwareVersion(params byte[] firmwareVersion)
			: this()
		{
			this.FirmwareVersion.AddRange(firmwareVersion);
		}

		/// <summary>
		/// Equality operator.
		/// </summary>
		/// <param name="other">The <see cref="TelbezoExtAttributeValueFirmwareVersion"/> instance to check for equality.</param>
		/// <returns>True if this instance equals the other instance, false otherwise.</returns>
		public bool Equals(TelbezoExtAttributeValueFirmwareVersion other)
		{
			if (other == null)
			{
				return false;
			}

			return base.Equals(other) &&
				   FirmwareVersion.EntriesEqual(other.FirmwareVersion) &&
				   HasFirmwareVersion == other.HasFirmwareVersion;
		}

		/// <summary>
		/// Generics based virtual equals function.
		/// </summary>
		/// <param name="other">The object instance to check for equality with this instance.</param>
		/// <returns>True if this instance equals the other instance, false otherwise.</returns>
		public override bool Equals(TelbezoExtAttributeValueBase other)
		{
			return (other != null) && (typeof(TelbezoExtAttributeValueFirmwareVersion).IsAssignableFrom(other.GetType())) && Equals((TelbezoExtAttributeValueFirmwareVersion)other);
		}

		/// <summary>
		/// Pack the structure into a BinaryWriter.
		/// </summary>
		/// <param name="writer">The BinaryWriter to write the structures binary data to.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);

			writer.Write(Width);

			if (HasFirmwareVersion)
			{
				for(int i = 0; i < FirmwareVersion.Count; ++i)
				{
					writer.Write(FirmwareVersion[i]);

				}
			}
		}

		/// <summary>
		/// Clones the structure. Takes advantage of the fact that we know, at compile time, what the type being cloned is.
		/// </summary>
		/// <returns>The cloned structure.</returns>
		public TelbezoExtAttributeValueFirmwareVersion CloneSpecific()
		{
			TelbezoExtAttributeValueFirmwareVersion clone = new TelbezoExtAttributeValueFirmwareVersion();

			// The version, the unparsed bytes and the width cache are copied.
			clone.FirmwareVersion = FirmwareVersion.Clone();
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
			if (HasFirmwareVersion)
			{
				length += FirmwareVersion.Count;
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

			// The cache is stored before parsing because HasFirmwareVersion depends on it.
			widthCache = tempWidth;

			try
			{
				if (HasFirmwareVersion)
				{
					// Clearing first stops a reused instance from appending to an earlier version.
					FirmwareVersion.Clear();
					// The version takes every byte within the width, so when present, unparsed
					// bytes always come out empty.
					while(reader.BaseStream.Position < reader.BaseStream.Length)
					{
						var entry = reader.ReadByte();
						FirmwareVersion.Add(entry);

					}
				}
			}
			catch (Exception)
			{
				throw new MessageFramework.MessageUnpackException("FirmwareVersion");
			}


			// When the version is absent, the stream allows no bytes, so this reads nothing.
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
