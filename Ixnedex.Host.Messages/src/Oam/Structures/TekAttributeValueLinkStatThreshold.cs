/*
 * Models an attribute value with its leaf fixed to LinkStatThreshold that carries a 16-bit
 * statistic id and two 32-bit thresholds. Pack, GetSpecificByteLength and UnpackClassifiedFields
 * handle the three fields in the same order after the inherited data: id, then rising, then
 * falling. Each field is gated by its own Has flag, but all three flags evaluate the same
 * widthCache test, so the fields are always present or absent together. Four descriptor classes
 * expose the structure and its fields to the message framework, routing every get and set through
 * the properties.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class TekAttributeValueLinkStatThreshold : TekAttributeValueBase, IEquatable<TekAttributeValueLinkStatThreshold>
	{
		private UInt16 statisticId;
		private UInt32 risingThreshold;
		private UInt32 fallingThreshold;

		/// <summary>
		/// Fields start at zero, and the leaf goes through base.Leaf since the overriding setter
		/// never stores a value.
		/// </summary>
		public TekAttributeValueLinkStatThreshold()
		{
			this.statisticId = 0;
			this.risingThreshold = 0;
			this.fallingThreshold = 0;
			base.Leaf = TekLeafAttribute.LinkStatThreshold;
		}

		/// <summary>
		/// Assigns through the setters, so each nonzero argument raises its own PropertyChanged
		/// event during construction.
		/// </summary>
		public TekAttributeValueLinkStatThreshold( UInt16 statisticId, UInt32 risingThreshold, UInt32 fallingThreshold )
			: this()
		{
			StatisticId = statisticId;
			RisingThreshold = risingThreshold;
			FallingThreshold = fallingThreshold;
		}

		public UInt16 StatisticId
		{
			get { return this.statisticId; }
			set
			{
				// Re-assigning the current id raises no event.
				if ( value == StatisticId ) return;
				this.statisticId = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "StatisticId" ) );
			}
		}
		public bool HasStatisticId
		{
			// True only when widthCache is below 128. HasRisingThreshold and HasFallingThreshold
			// use the identical test.
			get { return !( widthCache >= 128 ); }
		}
		public UInt32 RisingThreshold
		{
			get { return this.risingThreshold; }
			set
			{
				if ( value == RisingThreshold ) return;
				this.risingThreshold = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "RisingThreshold" ) );
			}
		}
		public bool HasRisingThreshold
		{
			get { return !( widthCache >= 128 ); }
		}
		public UInt32 FallingThreshold
		{
			get { return this.fallingThreshold; }
			set
			{
				if ( value == FallingThreshold ) return;
				this.fallingThreshold = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "FallingThreshold" ) );
			}
		}
		public bool HasFallingThreshold
		{
			get { return !( widthCache >= 128 ); }
		}

		public override TekLeafAttribute Leaf
		{
			get { return base.Leaf; }
			// Passing LinkStatThreshold is accepted silently and changes nothing; any other leaf
			// throws.
			set { if (value != TekLeafAttribute.LinkStatThreshold) throw new MessageFrameworkOperationException("Classifier value cannot be changed from LinkStatThreshold"); }
		}

		public bool Equals( TekAttributeValueLinkStatThreshold other )
		{
			if ( other == null ) return false;
			if ( ! base.Equals( other ) ) return false;
			if ( ! ( StatisticId.Equals( other.StatisticId ) ) ) return false;
			// Each presence flag is compared after its value, so matching numbers still compare
			// unequal when the two widthCache values sit on opposite sides of 128.
			if ( HasStatisticId != other.HasStatisticId ) return false;
			if ( ! ( RisingThreshold.Equals( other.RisingThreshold ) ) ) return false;
			if ( HasRisingThreshold != other.HasRisingThreshold ) return false;
			if ( ! ( FallingThreshold.Equals( other.FallingThreshold ) ) ) return false;
			if ( HasFallingThreshold != other.HasFallingThreshold ) return false;
			return true;
		}

		public override bool Equals( TekAttributeValueBase other )
		{
			if ( other == null ) return false;
			if ( ! typeof( TekAttributeValueLinkStatThreshold ).IsAssignableFrom( other.GetType() ) ) return false;
			return Equals( (TekAttributeValueLinkStatThreshold) other );
		}

		public override void Pack( BinaryWriter writer )
		{
			base.Pack( writer );

			// This order must match UnpackClassifiedFields. With widthCache below 128 it writes 10
			// little-endian bytes; for example, an id of 5 becomes 05 00.
			if ( HasStatisticId ) writer.Write( StatisticId );
			if ( HasRisingThreshold ) writer.Write( RisingThreshold );
			if ( HasFallingThreshold ) writer.Write( FallingThreshold );
		}

		public TekAttributeValueLinkStatThreshold CloneSpecific()
		{
			// Copies the three values through their setters onto a fresh default instance, whose
			// leaf the constructor has already set.
			TekAttributeValueLinkStatThreshold clone = new TekAttributeValueLinkStatThreshold();
			clone.StatisticId = StatisticId;
			clone.RisingThreshold = RisingThreshold;
			clone.FallingThreshold = FallingThreshold;
			return clone;
		}

		protected override int GetSpecificByteLength()
		{
			int len = 0;
			// Totals 2 + 4 + 4 = 10 bytes when the flags are set and 0 otherwise, matching what
			// Pack writes after the base data.
			if ( HasStatisticId ) len += 2; // sizeof UInt16
			if ( HasRisingThreshold ) len += 4; // sizeof UInt32
			if ( HasFallingThreshold ) len += 4; // sizeof UInt32
			return len;
		}

		protected override void UnpackClassifiedFields( BinaryReader reader )
		{
			// Each field has its own try block, so the MessageUnpackException names the field that
			// failed. With 5 bytes left, the id takes 2, RisingThreshold finds only 3, and the
			// error reports RisingThreshold.
			try {
				if ( HasStatisticId ) StatisticId = reader.ReadUInt16();
				} catch (Exception) { throw new MessageUnpackException("StatisticId"); }
			try {
				if ( HasRisingThreshold ) RisingThreshold = reader.ReadUInt32();
				} catch (Exception) { throw new MessageUnpackException("RisingThreshold"); }
			try {
				if ( HasFallingThreshold ) FallingThreshold = reader.ReadUInt32();
				} catch (Exception) { throw new MessageUnpackException("FallingThreshold"); }

			// Any bytes after the falling threshold are kept in unparsedBytes rather than dropped.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}

	/// <summary>
	/// Registers the structure under its internal and display names in the Misc category.
	/// </summary>
	internal class TekAttributeValueLinkStatThresholdDescriptor : StructureDescriptor<TekAttributeValueLinkStatThreshold>
	{
		public TekAttributeValueLinkStatThresholdDescriptor()
			: base( "TekAttributeValueLinkStatThreshold", "Tek Attribute Value Link Stat Threshold", "",
				Categories.Misc, null ) { }

		/// <summary>
		/// Returns a new array on every call, listing the fields in the same order Pack writes
		/// them.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new TekAttributeValueLinkStatThreshold_StatisticIdFieldDescriptor(),
				new TekAttributeValueLinkStatThreshold_RisingThresholdFieldDescriptor(),
				new TekAttributeValueLinkStatThreshold_FallingThresholdFieldDescriptor(),
			};
		}
	}

	/// <summary>
	/// Bridges StatisticId to the framework's field model. Sets go through the property, and
	/// GetHasValue reports HasStatisticId.
	/// </summary>
	internal class TekAttributeValueLinkStatThreshold_StatisticIdFieldDescriptor : FieldDescriptor<UInt16, TekAttributeValueLinkStatThreshold>
	{
		public TekAttributeValueLinkStatThreshold_StatisticIdFieldDescriptor()
			: base( "StatisticId", "Statistic ID", "" ) { }

		public override UInt16 GetValue( TekAttributeValueLinkStatThreshold parent)
		{
			return parent.StatisticId;
		}

		public override void SetValue( TekAttributeValueLinkStatThreshold parent, UInt16 value)
		{
			parent.StatisticId = value;
		}

		public override bool GetHasValue( TekAttributeValueLinkStatThreshold parent )
		{
			return parent.HasStatisticId;
		}
	}

	internal class TekAttributeValueLinkStatThreshold_RisingThresholdFieldDescriptor : FieldDescriptor<UInt32, TekAttributeValueLinkStatThreshold>
	{
		public TekAttributeValueLinkStatThreshold_RisingThresholdFieldDescriptor()
			: base( "RisingThreshold", "Rising Threshold", "" ) { }

		public override UInt32 GetValue( TekAttributeValueLinkStatThreshold parent)
		{
			return parent.RisingThreshold;
		}

		public override void SetValue( TekAttributeValueLinkStatThreshold parent, UInt32 value)
		{
			parent.RisingThreshold = value;
		}

		public override bool GetHasValue( TekAttributeValueLinkStatThreshold parent )
		{
			return parent.HasRisingThreshold;
		}
	}

	/// <summary>
	/// Same bridge for FallingThreshold, with presence taken from HasFallingThreshold.
	/// </summary>
	internal class TekAttributeValueLinkStatThreshold_FallingThresholdFieldDescriptor : FieldDescriptor<UInt32, TekAttributeValueLinkStatThreshold>
	{
		public TekAttributeValueLinkStatThreshold_FallingThresholdFieldDescriptor()
			: base( "FallingThreshold", "Falling Threshold", "" ) { }

		public override UInt32 GetValue( TekAttributeValueLinkStatThreshold parent)
		{
			return parent.FallingThreshold;
		}

		public override void SetValue( TekAttributeValueLinkStatThreshold parent, UInt32 value)
		{
			parent.FallingThreshold = value;
		}

		public override bool GetHasValue( TekAttributeValueLinkStatThreshold parent )
		{
			return parent.HasFallingThreshold;
		}
	}
}
