/*
 * Models one attribute value whose leaf is fixed to DynLearnTblSize and that carries a single
 * 16-bit table size. Pack writes that field after the inherited data, UnpackClassifiedFields reads
 * it back, and GetSpecificByteLength reports its 2 bytes; all three are gated by HasTableSize. The
 * descriptor classes expose TableSize to the message framework through the property, so edits made
 * that way also raise PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class TekAttributeValueDynLearnTblSize : TekAttributeValueBase, IEquatable<TekAttributeValueDynLearnTblSize>
	{
		private ushort tableSize;

		/// <summary>
		/// Stores the leaf through base.Leaf because the overriding Leaf setter below only
		/// validates and never assigns.
		/// </summary>
		public TekAttributeValueDynLearnTblSize()
		{
			this.tableSize = 0;
			base.Leaf = TekLeafAttribute.DynLearnTblSize;
		}

		public TekAttributeValueDynLearnTblSize( ushort tableSize )
			: this()
		{
			TableSize = tableSize;
		}

		public ushort TableSize
		{
			get { return this.tableSize; }
			set
			{
				// Assigning the current value again does nothing, so PropertyChanged fires only on
				// a real change.
				if ( value == TableSize ) return;
				this.tableSize = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "TableSize" ) );
			}
		}
		public bool HasTableSize
		{
			// True only while the inherited widthCache is below 128. For example, 127 gives true,
			// while 128 gives false and drops the field from packing, sizing and unpacking.
			get { return !( widthCache >= 128 ); }
		}

		public override TekLeafAttribute Leaf
		{
			get { return base.Leaf; }
			set { if (value != TekLeafAttribute.DynLearnTblSize) throw new MessageFrameworkOperationException("Classifier value cannot be changed from DynLearnTblSize"); }
		}

		public bool Equals( TekAttributeValueDynLearnTblSize other )
		{
			if ( other == null ) return false;
			if ( ! base.Equals( other ) ) return false;
			if ( ! ( TableSize.Equals( other.TableSize ) ) ) return false;
			// Two instances with the same TableSize still differ if their widthCache values fall
			// on opposite sides of 128.
			if ( HasTableSize != other.HasTableSize ) return false;
			return true;
		}

		public override bool Equals( TekAttributeValueBase other )
		{
			if ( other == null ) return false;
			if ( ! typeof( TekAttributeValueDynLearnTblSize ).IsAssignableFrom( other.GetType() ) ) return false;
			return Equals( (TekAttributeValueDynLearnTblSize) other );
		}

		public override void Pack( BinaryWriter writer )
		{
			base.Pack( writer );

			// BinaryWriter is little-endian, so a TableSize of 0x0102 goes out as bytes 02 01.
			if ( HasTableSize ) writer.Write( TableSize );
		}

		public TekAttributeValueDynLearnTblSize CloneSpecific()
		{
			// The default constructor already sets the leaf. The TableSize copy goes through the
			// setter, so PropertyChanged fires on the clone only when the value is nonzero.
			TekAttributeValueDynLearnTblSize clone = new TekAttributeValueDynLearnTblSize();
			clone.TableSize = TableSize;
			return clone;
		}

		protected override int GetSpecificByteLength()
		{
			int len = 0;
			if ( HasTableSize ) len += 2; // sizeof ushort
			return len;
		}

		protected override void UnpackClassifiedFields( BinaryReader reader )
		{
			try {
				// A stream too short for two bytes makes ReadUInt16 throw, and the catch rethrows
				// that as MessageUnpackException naming TableSize.
				if ( HasTableSize ) TableSize = reader.ReadUInt16();
				} catch (Exception) { throw new MessageUnpackException("TableSize"); }

			// Whatever remains in the base stream after the known field is kept as unparsedBytes.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}

	internal class TekAttributeValueDynLearnTblSizeDescriptor : StructureDescriptor<TekAttributeValueDynLearnTblSize>
	{
		public TekAttributeValueDynLearnTblSizeDescriptor()
			: base( "TekAttributeValueDynLearnTblSize", "Tek Attribute Value Dyn Learn Tbl Size", "",
				Categories.Misc, null ) { }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new TekAttributeValueDynLearnTblSize_TableSizeFieldDescriptor(),
			};
		}
	}

	internal class TekAttributeValueDynLearnTblSize_TableSizeFieldDescriptor : FieldDescriptor<ushort, TekAttributeValueDynLearnTblSize>
	{
		public TekAttributeValueDynLearnTblSize_TableSizeFieldDescriptor()
			: base( "TableSize", "Table Size", "" ) { }

		public override ushort GetValue( TekAttributeValueDynLearnTblSize parent)
		{
			return parent.TableSize;
		}

		public override void SetValue( TekAttributeValueDynLearnTblSize parent, ushort value)
		{
			parent.TableSize = value;
		}

		public override bool GetHasValue( TekAttributeValueDynLearnTblSize parent )
		{
			return parent.HasTableSize;
		}
	}
}
