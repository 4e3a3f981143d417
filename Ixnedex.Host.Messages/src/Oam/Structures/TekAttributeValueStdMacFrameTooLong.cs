/*
 * Models an attribute value with its leaf fixed to StdMacFrameTooLong that carries one 64-bit
 * unsigned counter. Writing, sizing and reading that counter all depend on HasValue, and the count
 * follows whatever the base class packs or consumes. The descriptor pair publishes the structure
 * and its Value field to the message framework, and the field descriptor delegates to the
 * property.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class TekAttributeValueStdMacFrameTooLong : TekAttributeValueBase, IEquatable<TekAttributeValueStdMacFrameTooLong>
	{
		private ulong value;

		public TekAttributeValueStdMacFrameTooLong()
		{
			// Sets the leaf directly on the base, because assigning through this class's Leaf
			// property would only check the value and store nothing.
			this.value = 0;
			base.Leaf = TekLeafAttribute.StdMacFrameTooLong;
		}

		public TekAttributeValueStdMacFrameTooLong( ulong value )
			: this()
		{
			Value = value;
		}

		public ulong Value
		{
			get { return this.value; }
			set
			{
				// Only an actual change updates the field and raises PropertyChanged.
				if ( value == Value ) return;
				this.value = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "Value" ) );
			}
		}
		public bool HasValue
		{
			// Presence depends on the inherited widthCache alone: any value from 0 to 127 counts
			// as present, and 128 or more as absent.
			get { return !( widthCache >= 128 ); }
		}

		public override TekLeafAttribute Leaf
		{
			get { return base.Leaf; }
			// The leaf is locked. Setting StdMacFrameTooLong again is a no-op, and anything else
			// throws.
			set { if (value != TekLeafAttribute.StdMacFrameTooLong) throw new MessageFrameworkOperationException("Classifier value cannot be changed from StdMacFrameTooLong"); }
		}

		public bool Equals( TekAttributeValueStdMacFrameTooLong other )
		{
			if ( other == null ) return false;
			if ( ! base.Equals( other ) ) return false;
			if ( ! ( Value.Equals( other.Value ) ) ) return false;
			// Equality also requires the same presence flag, not only the same count.
			if ( HasValue != other.HasValue ) return false;
			return true;
		}

		public override bool Equals( TekAttributeValueBase other )
		{
			if ( other == null ) return false;
			if ( ! typeof( TekAttributeValueStdMacFrameTooLong ).IsAssignableFrom( other.GetType() ) ) return false;
			return Equals( (TekAttributeValueStdMacFrameTooLong) other );
		}

		public override void Pack( BinaryWriter writer )
		{
			base.Pack( writer );

			// Adds nothing after the base data when HasValue is false, which keeps Pack in step
			// with GetSpecificByteLength returning 0.
			if ( HasValue ) writer.Write( Value );
		}

		public TekAttributeValueStdMacFrameTooLong CloneSpecific()
		{
			// Builds the copy through the default constructor, so the leaf is reset, and then
			// copies Value through the setter.
			TekAttributeValueStdMacFrameTooLong clone = new TekAttributeValueStdMacFrameTooLong();
			clone.Value = Value;
			return clone;
		}

		protected override int GetSpecificByteLength()
		{
			int len = 0;
			// Eight bytes, the size BinaryWriter uses for a ulong.
			if ( HasValue ) len += 8; // sizeof UInt64
			return len;
		}

		protected override void UnpackClassifiedFields( BinaryReader reader )
		{
			try {
				// Any read failure, such as end of stream, surfaces as MessageUnpackException
				// naming Value.
				if ( HasValue ) Value = reader.ReadUInt64();
				} catch (Exception) { throw new MessageUnpackException("Value"); }

			// Captures every byte between the current position and the stream's end into
			// unparsedBytes.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}

	internal class TekAttributeValueStdMacFrameTooLongDescriptor : StructureDescriptor<TekAttributeValueStdMacFrameTooLong>
	{
		public TekAttributeValueStdMacFrameTooLongDescriptor()
			: base( "TekAttributeValueStdMacFrameTooLong", "Tek Attribute Value Std MAC Frame Too Long", "",
				Categories.Misc, null ) { }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new TekAttributeValueStdMacFrameTooLong_ValueFieldDescriptor(),
			};
		}
	}

	internal class TekAttributeValueStdMacFrameTooLong_ValueFieldDescriptor : FieldDescriptor<UInt64, TekAttributeValueStdMacFrameTooLong>
	{
		public TekAttributeValueStdMacFrameTooLong_ValueFieldDescriptor()
			: base( "Value", "Value", "" ) { }

		public override UInt64 GetValue( TekAttributeValueStdMacFrameTooLong parent)
		{
			return parent.Value;
		}

		public override void SetValue( TekAttributeValueStdMacFrameTooLong parent, UInt64 value)
		{
			// Setting through the property means framework edits also raise PropertyChanged when
			// the value changes.
			parent.Value = value;
		}

		public override bool GetHasValue( TekAttributeValueStdMacFrameTooLong parent )
		{
			return parent.HasValue;
		}
	}
}
