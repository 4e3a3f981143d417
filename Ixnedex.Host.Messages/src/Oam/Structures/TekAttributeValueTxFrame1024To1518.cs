/*
 * Models an attribute value with its leaf fixed to TxFrame1024To1518 that holds one 64-bit
 * unsigned counter. The counter is packed after the inherited data, counted as 8 bytes and
 * unpacked back, always behind the same HasValue check. Descriptor classes publish the structure
 * and its Value field to the message framework, reading and writing through the property.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class TekAttributeValueTxFrame1024To1518 : TekAttributeValueBase, IEquatable<TekAttributeValueTxFrame1024To1518>
	{
		private ulong value;

		public TekAttributeValueTxFrame1024To1518()
		{
			// The leaf is assigned via base.Leaf because this class's Leaf setter never stores a
			// value.
			this.value = 0;
			base.Leaf = TekLeafAttribute.TxFrame1024To1518;
		}

		public TekAttributeValueTxFrame1024To1518( ulong value )
			: this()
		{
			Value = value;
		}

		public ulong Value
		{
			get { return this.value; }
			set
			{
				// Unchanged assignments exit before the field is written, so no event is raised.
				if ( value == Value ) return;
				this.value = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "Value" ) );
			}
		}
		public bool HasValue
		{
			// Evaluates to true for widthCache values 0 through 127 and to false from 128 up.
			get { return !( widthCache >= 128 ); }
		}

		public override TekLeafAttribute Leaf
		{
			get { return base.Leaf; }
			// The setter serves only as a guard: the same leaf passes and changes nothing, and a
			// different leaf throws.
			set { if (value != TekLeafAttribute.TxFrame1024To1518) throw new MessageFrameworkOperationException("Classifier value cannot be changed from TxFrame1024To1518"); }
		}

		public bool Equals( TekAttributeValueTxFrame1024To1518 other )
		{
			if ( other == null ) return false;
			if ( ! base.Equals( other ) ) return false;
			if ( ! ( Value.Equals( other.Value ) ) ) return false;
			// Presence must match too, so the comparison depends on widthCache as well as Value.
			if ( HasValue != other.HasValue ) return false;
			return true;
		}

		public override bool Equals( TekAttributeValueBase other )
		{
			if ( other == null ) return false;
			if ( ! typeof( TekAttributeValueTxFrame1024To1518 ).IsAssignableFrom( other.GetType() ) ) return false;
			return Equals( (TekAttributeValueTxFrame1024To1518) other );
		}

		public override void Pack( BinaryWriter writer )
		{
			base.Pack( writer );

			// Skipped entirely when HasValue is false, so Pack then writes only the base data.
			if ( HasValue ) writer.Write( Value );
		}

		public TekAttributeValueTxFrame1024To1518 CloneSpecific()
		{
			// The fresh instance gets its leaf from the constructor, and Value is copied through
			// the setter.
			TekAttributeValueTxFrame1024To1518 clone = new TekAttributeValueTxFrame1024To1518();
			clone.Value = Value;
			return clone;
		}

		protected override int GetSpecificByteLength()
		{
			int len = 0;
			// Eight bytes for the ulong, in step with Pack.
			if ( HasValue ) len += 8; // sizeof UInt64
			return len;
		}

		protected override void UnpackClassifiedFields( BinaryReader reader )
		{
			try {
				// A failed or short read becomes MessageUnpackException naming Value.
				if ( HasValue ) Value = reader.ReadUInt64();
				} catch (Exception) { throw new MessageUnpackException("Value"); }

			// All bytes from the current position to the end of the base stream are retained as
			// unparsedBytes.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}

	internal class TekAttributeValueTxFrame1024To1518Descriptor : StructureDescriptor<TekAttributeValueTxFrame1024To1518>
	{
		public TekAttributeValueTxFrame1024To1518Descriptor()
			: base( "TekAttributeValueTxFrame1024To1518", "Tek Attribute Value Tx Frame 1024 To 1518", "",
				Categories.Misc, null ) { }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new TekAttributeValueTxFrame1024To1518_ValueFieldDescriptor(),
			};
		}
	}

	internal class TekAttributeValueTxFrame1024To1518_ValueFieldDescriptor : FieldDescriptor<UInt64, TekAttributeValueTxFrame1024To1518>
	{
		public TekAttributeValueTxFrame1024To1518_ValueFieldDescriptor()
			: base( "Value", "Value", "" ) { }

		public override UInt64 GetValue( TekAttributeValueTxFrame1024To1518 parent)
		{
			return parent.Value;
		}

		public override void SetValue( TekAttributeValueTxFrame1024To1518 parent, UInt64 value)
		{
			parent.Value = value;
		}

		public override bool GetHasValue( TekAttributeValueTxFrame1024To1518 parent )
		{
			// Mirrors HasValue so that framework presence matches what Pack writes.
			return parent.HasValue;
		}
	}
}
