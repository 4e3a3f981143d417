/*
 * Models an attribute value with its leaf fixed to StdMacLateCollisions that stores one 64-bit
 * unsigned count. Pack, GetSpecificByteLength and UnpackClassifiedFields each run after the
 * inherited step and include the count only while HasValue holds, so the three stay in agreement
 * about its 8 bytes. A descriptor and one field descriptor surface the count to the message
 * framework through the Value property.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class TekAttributeValueStdMacLateCollisions : TekAttributeValueBase, IEquatable<TekAttributeValueStdMacLateCollisions>
	{
		private ulong value;

		public TekAttributeValueStdMacLateCollisions()
		{
			// The Leaf override refuses to store anything, so the fixed leaf is written through
			// base.Leaf here.
			this.value = 0;
			base.Leaf = TekLeafAttribute.StdMacLateCollisions;
		}

		public TekAttributeValueStdMacLateCollisions( ulong value )
			: this()
		{
			Value = value;
		}

		public ulong Value
		{
			get { return this.value; }
			set
			{
				// A repeated value returns early, so listeners are not notified of non-changes.
				if ( value == Value ) return;
				this.value = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "Value" ) );
			}
		}
		public bool HasValue
		{
			// The count is included only while widthCache is under 128; at exactly 128 it is
			// treated as absent.
			get { return !( widthCache >= 128 ); }
		}

		public override TekLeafAttribute Leaf
		{
			get { return base.Leaf; }
			// Any leaf other than StdMacLateCollisions throws MessageFrameworkOperationException,
			// and the matching leaf is ignored.
			set { if (value != TekLeafAttribute.StdMacLateCollisions) throw new MessageFrameworkOperationException("Classifier value cannot be changed from StdMacLateCollisions"); }
		}

		public bool Equals( TekAttributeValueStdMacLateCollisions other )
		{
			if ( other == null ) return false;
			if ( ! base.Equals( other ) ) return false;
			if ( ! ( Value.Equals( other.Value ) ) ) return false;
			// Instances with equal counts but different HasValue results are unequal.
			if ( HasValue != other.HasValue ) return false;
			return true;
		}

		public override bool Equals( TekAttributeValueBase other )
		{
			if ( other == null ) return false;
			if ( ! typeof( TekAttributeValueStdMacLateCollisions ).IsAssignableFrom( other.GetType() ) ) return false;
			// The type check admits this class and subclasses before the typed comparison runs.
			return Equals( (TekAttributeValueStdMacLateCollisions) other );
		}

		public override void Pack( BinaryWriter writer )
		{
			base.Pack( writer );

			// The count goes out little-endian; 0x0100 is written as 00 01 followed by six zero
			// bytes.
			if ( HasValue ) writer.Write( Value );
		}

		public TekAttributeValueStdMacLateCollisions CloneSpecific()
		{
			// Only Value is carried over to the new instance; the leaf comes from its constructor.
			TekAttributeValueStdMacLateCollisions clone = new TekAttributeValueStdMacLateCollisions();
			clone.Value = Value;
			return clone;
		}

		protected override int GetSpecificByteLength()
		{
			int len = 0;
			// Returns 8 when HasValue holds and 0 otherwise, matching what Pack writes.
			if ( HasValue ) len += 8; // sizeof UInt64
			return len;
		}

		protected override void UnpackClassifiedFields( BinaryReader reader )
		{
			try {
				// Wraps any exception from ReadUInt64, including running out of bytes, in
				// MessageUnpackException for Value.
				if ( HasValue ) Value = reader.ReadUInt64();
				} catch (Exception) { throw new MessageUnpackException("Value"); }

			// Leftover bytes after the count land in unparsedBytes.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}

	internal class TekAttributeValueStdMacLateCollisionsDescriptor : StructureDescriptor<TekAttributeValueStdMacLateCollisions>
	{
		public TekAttributeValueStdMacLateCollisionsDescriptor()
			: base( "TekAttributeValueStdMacLateCollisions", "Tek Attribute Value Std MAC Late Collisions", "",
				Categories.Misc, null ) { }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new TekAttributeValueStdMacLateCollisions_ValueFieldDescriptor(),
			};
		}
	}

	internal class TekAttributeValueStdMacLateCollisions_ValueFieldDescriptor : FieldDescriptor<UInt64, TekAttributeValueStdMacLateCollisions>
	{
		public TekAttributeValueStdMacLateCollisions_ValueFieldDescriptor()
			: base( "Value", "Value", "" ) { }

		public override UInt64 GetValue( TekAttributeValueStdMacLateCollisions parent)
		{
			return parent.Value;
		}

		public override void SetValue( TekAttributeValueStdMacLateCollisions parent, UInt64 value)
		{
			parent.Value = value;
		}

		public override bool GetHasValue( TekAttributeValueStdMacLateCollisions parent )
		{
			return parent.HasValue;
		}
	}
}
