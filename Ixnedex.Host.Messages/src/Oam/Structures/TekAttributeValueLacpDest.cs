/*
 * Models the LacpDest leaf of a Tek attribute value, which carries a 16-bit destination bitmap
 * after whatever the base packs. Whether the bitmap is present depends on the inherited
 * widthCache. Below 128, the bitmap is written, counted as 2 bytes and read back; at 128 or more,
 * all three steps skip it. Any bytes that trail the bitmap on unpack are kept in unparsedBytes.
 * The descriptor pair exposes the bitmap to the framework through get, set and has-value
 * accessors.
 */
using System;
using System.IO;
using System.Reflection;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class TekAttributeValueLacpDest: TekAttributeValueBase, IEquatable<TekAttributeValueLacpDest>
	{
		private ushort destinationBitmap;
		
		public TekAttributeValueLacpDest()
		{
			destinationBitmap = 0;

			// The bitmap field is zeroed first. The leaf is then fixed through the base setter,
			// because the Leaf override stores nothing.
			base.Leaf = TekLeafAttribute.LacpDest;
		}

		public TekAttributeValueLacpDest(
			ushort destinationBitmap)
			: this()
		{
			 DestinationBitmap = destinationBitmap;
        }

		public ushort DestinationBitmap
		{
			get => destinationBitmap;
			// An equal value returns early, so PropertyChanged fires only on an actual change.
			set
			{
				if (value == DestinationBitmap)
				{
					return;
				}
				destinationBitmap = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(DestinationBitmap)));
			}
		}

		/// <summary>
		/// Presence is derived from the inherited widthCache, not stored. For example, widthCache 2
		/// gives true and the bitmap takes 2 bytes, while widthCache 128 gives false and the field
		/// drops out of packing, length and unpacking.
		/// </summary>
		public bool HasDestinationBitmap
		{
			get
			{
				if (widthCache >= 128) { return false; }
				return true;
			}
		}

		public override TekLeafAttribute Leaf
		{
			get
			{
 				return base.Leaf;
			}
			// Only LacpDest is accepted, and accepting it leaves the stored leaf as it is; any
			// other value throws.
			set
			{
				if (value != TekLeafAttribute.LacpDest) 
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from " + nameof(TekLeafAttribute.LacpDest));
				}
			}
		}
	
		/// <summary>
		/// Two values match only when the base comparison passes and both the bitmap and its
		/// presence agree.
		/// </summary>
		public bool Equals(TekAttributeValueLacpDest other)
		{
			if (other == null)
			{
				return false;
			}		
			if (base.Equals(other))
			{
				if (!DestinationBitmap.Equals(other.DestinationBitmap))
				{
					return false;
				}
				if (HasDestinationBitmap != other.HasDestinationBitmap)
				{
					return false;
				}
				return true;
			}
			return false;
		}
		
		public override bool Equals(TekAttributeValueBase other)
		{
			return (other != null) && typeof(TekAttributeValueLacpDest).IsAssignableFrom(other.GetType()) && Equals((TekAttributeValueLacpDest) other);
		}
		
		public override void Pack(BinaryWriter writer)
		{

			base.Pack(writer);

			// The write uses the same test as GetSpecificByteLength, so the packed size matches
			// the reported one.
			if (HasDestinationBitmap)
			{
				writer.Write(DestinationBitmap);
			}
		}
		
		public TekAttributeValueLacpDest CloneSpecific()
		{
			TekAttributeValueLacpDest clone = new TekAttributeValueLacpDest();
			clone.DestinationBitmap = DestinationBitmap;
			return clone;
		}

		protected override int GetSpecificByteLength()
		{
			int bytelen = 0;
			if (HasDestinationBitmap)
			{
				bytelen += 2;
			}
			return bytelen;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				// Any failure while reading the bitmap, such as the stream ending early, is
				// rethrown as MessageUnpackException naming the field.
				if (HasDestinationBitmap)
				{
					DestinationBitmap = reader.ReadUInt16();
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("DestinationBitmap");
			}

            // Whatever follows the bitmap, up to the end of the underlying stream, is stored in
            // unparsedBytes.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));

		}
		public override object Clone()
		{
			return CloneSpecific();
		}
	}
	internal class TekAttributeValueLacpDestDescriptor : StructureDescriptor<TekAttributeValueLacpDest>
	{
		public TekAttributeValueLacpDestDescriptor()
		    : base("TekAttributeValueLacpDest", "Tek Attribute Value Lacp Dest", "", Categories.Misc, null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new TekAttributeValueLacpDest_DestinationBitmapFieldDescriptor(), 
			};
		}
	}

	internal class TekAttributeValueLacpDest_DestinationBitmapFieldDescriptor : FieldDescriptor<System.UInt16, TekAttributeValueLacpDest>
	{
		public TekAttributeValueLacpDest_DestinationBitmapFieldDescriptor()
			: base("DestinationBitmap", "Destination Bitmap", "")
		{
		}

		public override System.UInt16 GetValue(TekAttributeValueLacpDest parent)
		{
			return parent.DestinationBitmap;
		}

		public override void SetValue(TekAttributeValueLacpDest parent, System.UInt16 value)
		{
			parent.DestinationBitmap = value;
		}

		/// <summary>
		/// The framework treats the bitmap as absent whenever HasDestinationBitmap is false.
		/// </summary>
		public override bool GetHasValue(TekAttributeValueLacpDest parent)
		{
			return parent.HasDestinationBitmap;
		}
	}
}
