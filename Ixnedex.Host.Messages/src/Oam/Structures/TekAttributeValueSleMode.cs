/*
 * Models the SleMode leaf of a Tek attribute value, which carries a single FieldSelect byte after
 * the base fields. The byte is present only while the inherited widthCache is below 128. Pack,
 * GetSpecificByteLength and UnpackClassifiedFields each check HasFieldSelect before touching it.
 * Leftover input after the byte is kept in unparsedBytes. The descriptor classes let the framework
 * get, set and test FieldSelect by name.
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
	public class TekAttributeValueSleMode: TekAttributeValueBase, IEquatable<TekAttributeValueSleMode>
	{
		private byte fieldSelect;
		
		public TekAttributeValueSleMode()
		{
			fieldSelect = 0;

			// The leaf is assigned through the base setter, since the override here rejects other
			// values but stores nothing.
			base.Leaf = TekLeafAttribute.SleMode;
		}

		public TekAttributeValueSleMode(
			byte fieldSelect)
			: this()
		{
			 FieldSelect = fieldSelect;
        }

		public byte FieldSelect
		{
			get => fieldSelect;
			// An assignment that leaves the value unchanged returns before the field is written
			// and raises no PropertyChanged event.
			set
			{
				if (value == FieldSelect)
				{
					return;
				}
				fieldSelect = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(FieldSelect)));
			}
		}

		/// <summary>
		/// For example, widthCache 127 gives true and FieldSelect takes 1 byte, while widthCache
		/// 128 gives false and the byte is neither packed nor read.
		/// </summary>
		public bool HasFieldSelect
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
			// Only SleMode is accepted, and accepting it is a no-op; any other value throws
			// MessageFrameworkOperationException.
			set
			{
				if (value != TekLeafAttribute.SleMode) 
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from " + nameof(TekLeafAttribute.SleMode));
				}
			}
		}
	
		public bool Equals(TekAttributeValueSleMode other)
		{
			if (other == null)
			{
				return false;
			}		
			// The base comparison gates the rest; after it, FieldSelect and its presence must both
			// agree.
			if (base.Equals(other))
			{
				if (!FieldSelect.Equals(other.FieldSelect))
				{
					return false;
				}
				if (HasFieldSelect != other.HasFieldSelect)
				{
					return false;
				}
				return true;
			}
			return false;
		}
		
		public override bool Equals(TekAttributeValueBase other)
		{
			return (other != null) && typeof(TekAttributeValueSleMode).IsAssignableFrom(other.GetType()) && Equals((TekAttributeValueSleMode) other);
		}
		
		public override void Pack(BinaryWriter writer)
		{

			base.Pack(writer);

			// The byte is packed under the same condition that adds 1 to GetSpecificByteLength.
			if (HasFieldSelect)
			{
				writer.Write(FieldSelect);
			}
		}
		
		/// <summary>
		/// Only FieldSelect is copied; the new instance gets its leaf from the constructor.
		/// </summary>
		public TekAttributeValueSleMode CloneSpecific()
		{
			TekAttributeValueSleMode clone = new TekAttributeValueSleMode();
			clone.FieldSelect = FieldSelect;
			return clone;
		}

		protected override int GetSpecificByteLength()
		{
			int bytelen = 0;
			if (HasFieldSelect)
			{
				bytelen += 1;
			}
			return bytelen;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				// A failed byte read, such as at end of stream, is reported as
				// MessageUnpackException("FieldSelect").
				if (HasFieldSelect)
				{
					FieldSelect = reader.ReadByte();
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("FieldSelect");
			}

            // The rest of the underlying stream is captured; its size is Length minus Position,
            // cast to int.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));

		}
		public override object Clone()
		{
			return CloneSpecific();
		}
	}
	internal class TekAttributeValueSleModeDescriptor : StructureDescriptor<TekAttributeValueSleMode>
	{
		public TekAttributeValueSleModeDescriptor()
		    : base("TekAttributeValueSleMode", "Tek Attribute Value SLE Mode", "", Categories.Misc, null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new TekAttributeValueSleMode_FieldSelectFieldDescriptor(), 
			};
		}
	}

	internal class TekAttributeValueSleMode_FieldSelectFieldDescriptor : FieldDescriptor<System.Byte, TekAttributeValueSleMode>
	{
		public TekAttributeValueSleMode_FieldSelectFieldDescriptor()
			: base("FieldSelect", "Field Select", "")
		{
		}

		public override System.Byte GetValue(TekAttributeValueSleMode parent)
		{
			return parent.FieldSelect;
		}

		public override void SetValue(TekAttributeValueSleMode parent, System.Byte value)
		{
			parent.FieldSelect = value;
		}

		/// <summary>
		/// The framework treats FieldSelect as absent whenever HasFieldSelect is false.
		/// </summary>
		public override bool GetHasValue(TekAttributeValueSleMode parent)
		{
			return parent.HasFieldSelect;
		}
	}
}
