/*
 * Represents a tagged label of the Onu kind, whose data is a MacAddress following the data packed
 * by TaggedLabelBase. The constructor fixes the tag to Onu, and the overriding Tag setter rejects
 * any other value. Pack writes the label after the base data, and UnpackClassifiedFields fills the
 * existing label object in place. GetSpecificByteLength counts the label as six bytes.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public class TaggedOnuLabel
		: TaggedLabelBase, IEquatable<TaggedOnuLabel>
	{
		#region Internal Data

		MacAddress label;
		#endregion Internal Data

		#region Constructors

		public TaggedOnuLabel()
			: base()
		{
			// A label object exists from construction, which UnpackClassifiedFields relies on,
			// since it unpacks into this object rather than creating one.
			this.label = new MacAddress();
			base.Tag = TaggedLabel.Onu;
		}

		public TaggedOnuLabel(MacAddress label)
			: this()
		{
			this.Label = label;
		}

		#endregion Constructors

		#region Message Fields

		public MacAddress Label
		{
			get { return this.label; }
			set
			{
				// An equal label returns early without an event, and null throws, so this setter
				// never stores null.
				if (value == Label) return;
				if (value == null) throw new ArgumentNullException();
				label = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Label"));
			}
		}
		#endregion Message Fields

		public override TaggedLabel Tag
		{
			get { return base.Tag; }
			set
			{
				// Onu is accepted without storing anything, and any other tag throws.
				if (value != TaggedLabel.Onu)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from Onu");
			}
		}

		#region IEquatable<TaggedOnuLabel> Members

		public bool Equals(TaggedOnuLabel other)
		{
			if (object.ReferenceEquals(other, null)) return false;
			return base.Equals(other) &&
				this.Label.Equals(other.Label);
		}

		public override bool Equals(TaggedLabelBase other)
		{
			if (object.ReferenceEquals(other, null)) return false;
			if (!typeof(TaggedOnuLabel).IsAssignableFrom(other.GetType())) return false;
			return Equals((TaggedOnuLabel)other);
		}
		#endregion IEquatable<TaggedOnuLabel> Members

		#region Pack/Unpack

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			Label.Pack(writer);
		}
		public TaggedOnuLabel CloneSpecific()
		{
			TaggedOnuLabel retVal = new TaggedOnuLabel();
			// The copy gets the label's Clone result rather than the same MacAddress object.
			retVal.Label = this.Label.Clone();
			return retVal;
		}

		protected override int GetSpecificByteLength()
		{
			int retVal = 0;
			retVal += 6;
			return retVal;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				// Unpacking into the existing object changes its content without going through the
				// Label setter, so no PropertyChanged is raised for Label.
				Label.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Label");
			}
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
		#endregion Pack/Unpack
	}
	
}
