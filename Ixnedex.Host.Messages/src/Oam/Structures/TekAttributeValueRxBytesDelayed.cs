/*
 * Models an attribute value with its leaf fixed to RxBytesDelayed that holds one 64-bit unsigned
 * count. The count is packed after the inherited data, sized as 8 bytes and unpacked back, each
 * only when HasValue holds. A single field descriptor exposes it to the message framework through
 * the Value property.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class TekAttributeValueRxBytesDelayed : TekAttributeValueBase, IEquatable<TekAttributeValueRxBytesDelayed>
	{
		private ulong value;

		public TekAttributeValueRxBytesDelayed()
		{
			// The leaf is stored through base.Leaf, since the Leaf override below rejects other
			// leaves but never assigns.
			this.value = 0;
			base.Leaf = TekLeafAttribute.RxBytesDelayed;
		}

		public TekAttributeValueRxBytesDelayed( ulong value )
			: this()
		{
			Value = value;
		}

		public ulong Value
		{
			get { return this.value; }
			set
			{
				// Inside this setter the parameter named value shadows the field, so the field is
				// reached as this.value.
				if ( value == Value ) return;
				this.value = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "Value" ) );
			}
		}
		public bool HasValue
		{
			// True while the inherited widthCache is below 128. For example, 100 gives true, while
			// 200 gives false, and then nothing is packed or read.
			get { return !( widthCache >= 128 ); }
		}

		public override TekLeafAttribute Leaf
		{
			get { return base.Leaf; }
			set { if (value != TekLeafAttribute.RxBytesDelayed) throw new MessageFrameworkOperationException("Classifier value cannot be changed from RxBytesDelayed"); }
		}

		public bool Equals( TekAttributeValueRxBytesDelayed other )
		{
			if ( other == null ) return false;
			if ( ! base.Equals( other ) ) return false;
			if ( ! ( Value.Equals( other.Value ) ) ) return false;
			// HasValue is compared as well, so equal counts do not make equal instances when only
			// one side's widthCache is below 128.
			if ( HasValue != other.HasValue ) return false;
			return true;
		}

		public override bool Equals( TekAttributeValueBase other )
		{
			if ( other == null ) return false;
			if ( ! typeof( TekAttributeValueRxBytesDelayed ).IsAssignableFrom( other.GetType() ) ) return false;
			return Equals( (TekAttributeValueRxBytesDelayed) other );
		}

		public override void Pack( BinaryWriter writer )
		{
			base.Pack( writer );

			// Writes 8 little-endian bytes; a count of 1 goes out as 01 followed by seven zero
			// bytes.
			if ( HasValue ) writer.Write( Value );
		}

		public TekAttributeValueRxBytesDelayed CloneSpecific()
		{
			// A new default instance already carries the RxBytesDelayed leaf, so only Value needs
			// copying.
			TekAttributeValueRxBytesDelayed clone = new TekAttributeValueRxBytesDelayed();
			clone.Value = Value;
			return clone;
		}

		protected override int GetSpecificByteLength()
		{
			int len = 0;
			if ( HasValue ) len += 8; // sizeof UInt64
			return len;
		}

		protected override void UnpackClassifiedFields( BinaryReader reader )
		{
			try {
				// Fewer than 8 remaining bytes make ReadUInt64 throw, which is reported as
				// MessageUnpackException for Value.
				if ( HasValue ) Value = reader.ReadUInt64();
				} catch (Exception) { throw new MessageUnpackException("Value"); }

			// Trailing bytes after the count are preserved in unparsedBytes.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}

	internal class TekAttributeValueRxBytesDelayedDescriptor : StructureDescriptor<TekAttributeValueRxBytesDelayed>
	{
		public TekAttributeValueRxBytesDelayedDescriptor()
			: base( "TekAttributeValueRxBytesDelayed", "Tek Attribute Value Rx Bytes Delayed", "",
				Categories.Misc, null ) { }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new TekAttributeValueRxBytesDelayed_ValueFieldDescriptor(),
			};
		}
	}

	internal class TekAttributeValueRxBytesDelayed_ValueFieldDescriptor : FieldDescriptor<UInt64, TekAttributeValueRxBytesDelayed>
	{
		public TekAttributeValueRxBytesDelayed_ValueFieldDescriptor()
			: base( "Value", "Value", "" ) { }

		public override UInt64 GetValue( TekAttributeValueRxBytesDelayed parent)
		{
			return parent.Value;
		}

		public override void SetValue( TekAttributeValueRxBytesDelayed parent, UInt64 value)
		{
			parent.Value = value;
		}

		/// <summary>
		/// Reports HasValue, so the framework sees the same presence test that Pack uses.
		/// </summary>
		public override bool GetHasValue( TekAttributeValueRxBytesDelayed parent )
		{
			return parent.HasValue;
		}
	}
}
