/*
 * Holds a list of TelbezoMulticastDa labels whose label type is pinned to IdDa, and moves it to
 * and from a binary stream on top of TelbezoMulticastGroupListBase. Packing writes the base fields
 * and then each label in list order. Unpacking fills the list from whatever bytes remain in the
 * stream, so this list must be the last thing read. Equality, cloning and byte length all work
 * from the same Labels list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public class TelbezoMulticastGroupListDa : TelbezoMulticastGroupListBase, IEquatable<TelbezoMulticastGroupListDa>
	{
		/// <summary>
		/// Replaced only through the Labels setter, which keeps the bounds set up here by the
		/// constructor.
		/// </summary>
		private BoundedList<TelbezoMulticastDa> labels;

		public TelbezoMulticastGroupListDa()
		{
			this.labels = new BoundedList<TelbezoMulticastDa>();
			// Written through base because this class's LblType setter stores nothing; it only
			// rejects values other than IdDa.
			base.LblType = TelbezoMulticastLabelType.IdDa;
		}

		public TelbezoMulticastGroupListDa( IEnumerable<TelbezoMulticastDa> labels )
			: this()
		{
			this.Labels.AddRange( labels );
		}

		public TelbezoMulticastGroupListDa( params TelbezoMulticastDa[] labels )
			: this()
		{
			this.Labels.AddRange( labels );
		}

		public BoundedList<TelbezoMulticastDa> Labels
		{
			get { return this.labels; }
			set
			{
				// Assigning the same instance is a no-op with no change event. A null value fails
				// this test when a list is present and is rejected on the next line. The bounds
				// check keeps MinimumEntries and MaximumEntries fixed for the life of the object.
				if ( value == this.Labels ) { return; }
				if ( value == null ) { throw new ArgumentNullException(); }
				if ( value.MinimumEntries != this.labels.MinimumEntries || value.MaximumEntries != this.labels.MaximumEntries )
					throw new ArgumentException( "MinimumEntries and MaximumEntries must match current value" );

				this.labels = value;
				this.OnPropertyChanged( new PropertyChangedEventArgs( "Labels" ) );
			}
		}

		public override TelbezoMulticastLabelType LblType
		{
			get { return base.LblType; }
			set
			{
				// Assigning IdDa is accepted and ignored, so the stored type never changes.
				if ( value != TelbezoMulticastLabelType.IdDa )
					throw new MessageFrameworkOperationException( "Classifier value cannot be changed from IdDa" );
			}
		}

		#region IEquatable<TelbezoMulticastGroupListDa> Members

		public override bool Equals(TelbezoMulticastGroupListBase other)
		{
			Type type = typeof(TelbezoMulticastGroupListDa);
			// IsAssignableFrom lets instances of subclasses reach the typed Equals; any other list
			// type compares unequal.
			return other != null && type.IsAssignableFrom(other.GetType()) && Equals((TelbezoMulticastGroupListDa)other);
		}

		public bool Equals( TelbezoMulticastGroupListDa other )
		{
			if ( (object)other == null ) { return false; }

			return
				(
					base.Equals( other )
					&& this.Labels.EntriesEqual( other.Labels )
				);
		}

		#endregion

		#region IMessageBlock Members

		public override void Pack( BinaryWriter writer )
		{
			base.Pack( writer );

			for ( int i = 0; i < this.Labels.Count; i++ )
				this.Labels[i].Pack( writer );
		}

		#endregion
	
		#region ICloneable Members

		public TelbezoMulticastGroupListDa CloneSpecific()
		{
			TelbezoMulticastGroupListDa clone = new TelbezoMulticastGroupListDa();
			// The Labels setter requires the cloned list to keep the same MinimumEntries and
			// MaximumEntries as the clone's own new list, or it throws.
			clone.Labels = this.Labels.Clone();

			return clone;
		}

		#endregion

		#region IHasByteLength Members

		protected override int GetSpecificByteLength()
		{
			unchecked { int length = 0;

				// Counts 8 bytes for each label, so 3 labels give 24 and an empty list gives 0.
				length += 8 * this.Labels.Count;
				return length; }
		}

		#endregion

		#region IUnpackable Members

		protected override void UnpackClassifiedFields( BinaryReader reader )
		{
			try
			{
				// Cleared first so that unpacking into a used object replaces the labels rather
				// than appending to them. The loop then reads labels until the stream's end, and
				// an empty remainder leaves the list empty.
				this.Labels.Clear();
				while ( reader.BaseStream.Position < reader.BaseStream.Length )
				{
					TelbezoMulticastDa label = new TelbezoMulticastDa();
					label.Unpack( reader );
					this.Labels.Add( label );
				}
			}
			catch ( MessageUnpackException mue )
			{
				// Puts Labels in front of the inner failure path so the error says which block
				// failed; other exception types pass through unwrapped.
				throw new MessageUnpackException( "Labels", mue.FailurePath );
			}
		}

		#endregion

		#region ICloneable Members

		public override object Clone()
		{
			return this.CloneSpecific();
		}

		#endregion
	}
}
