using System;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public partial class TelbezoExtAttributeValueMulticastTagOperation : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueMulticastTagOperation>
	{
		/// <summary>
		/// This starts empty so that Width and the byte length are correct before any unpack.
		/// </summary>
		private System.Collections.ObjectModel.ReadOnlyCollection<byte> unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(new byte[0]);

		private TelbezoMulticastTagOperationBase tagOperation;
		private byte widthCache;

		/// <summary>
		/// Primary constructor.
		/// </summary>
		public TelbezoExtAttributeValueMulticastTagOperation()
		{
			// Defaults
			this.tagOperation = new TelbezoMulticastTagOperationUnknown();

			// The base setter is called because the overriding setter only validates and never
			// stores.
			base.Leaf = TelbezoLeafExtAttribute.MulticastTagOperation;
		}

		/// <summary>
		/// Secondary primary constructor.
		/// </summary>
		/// <param name="tagOperation"><see cref="TagOperation"/></param>
		/// <exception cref="System.ArgumentNullException">
		///	 tagOperation was set to null.
		///</exception>		
		public TelbezoExtAttributeValueMulticastTagOperation(TelbezoMulticastTagOperationBase tagOperation)
			: this()
		{
			this.TagOperation = tagOperation;
		}

		/// <summary>
		/// Equality operator.
		/// </summary>
		/// <param name="other">The <see cref="TelbezoExtAttributeValueMulticastTagOperation"/> instance to check for equality.</param>
		/// <returns>True if this instance equals the other instance, false otherwise.</returns>
		public bool Equals(TelbezoExtAttributeValueMulticastTagOperation other)
		{
			if (other == null)
			{
				return false;
			}

			return base.Equals(other) &&
				   TagOperation.Equals(other.TagOperation) &&
				   HasTagOperation == other.HasTagOperation;
		}

		/// <summary>
		/// Generics based virtual equals function.
		/// </summary>
		/// <param name="other">The object instance to check for equality with this instance.</param>
		/// <returns>True if this instance equals the other instance, false otherwise.</returns>
		public override bool Equals(TelbezoExtAttributeValueBase other)
		{
			return (other != null) && (typeof(TelbezoExtAttributeValueMulticastTagOperation).IsAssignableFrom(other.GetType())) && Equals((TelbezoExtAttributeValueMulticastTagOperation)other);
		}

		/// <summary>
		/// Pack the structure into a BinaryWriter.
		/// </summary>
		/// <param name="writer">The BinaryWriter to write the structures binary data to.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);

			// Width goes first because readers use it to bound the bytes that follow.
			writer.Write(Width);

			if (HasTagOperation)
			{
				TagOperation.Pack(writer);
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
		public TelbezoExtAttributeValueMulticastTagOperation CloneSpecific()
		{
			TelbezoExtAttributeValueMulticastTagOperation clone = new TelbezoExtAttributeValueMulticastTagOperation();

			// The tag operation is copied along with the unparsed bytes and the width cache.
			clone.TagOperation = (TelbezoMulticastTagOperationBase)TagOperation.Clone();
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
			// This is the width byte, which is counted even when the value is absent.
			length += 1;
			if (HasTagOperation)
			{
				length += ((Utilities.IHasByteLength)TagOperation).GetByteLength();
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
				// none. The nested reads are wrapped so they cannot run past this value.
				reader = (System.IO.BinaryReader)Activator.CreateInstance(reader.GetType(), new object[] { new Utilities.ConstrainedStream(reader.BaseStream, tempWidth == 0 ? 128 : (tempWidth < 128 ? tempWidth : 0)) });
			}
			catch (Exception)
			{
				throw new MessageFramework.MessageUnpackException("Width");
			}

			// The cache is stored before parsing because HasTagOperation depends on it.
			widthCache = tempWidth;

			try
			{
				if (HasTagOperation)
				{
					TagOperation = TelbezoMulticastTagOperationBase.StaticUnpack(reader);
				}
			}
			catch (MessageFramework.MessageUnpackException e)
			{
				throw new MessageFramework.MessageUnpackException("TagOperation", e.FailurePath);
			}


			// Whatever the parsed fields leave inside the width is kept, so an unknown extension
			// survives a round trip.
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
