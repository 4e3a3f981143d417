using System;
using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	using MessageFramework;

	/// <summary>OLT queue tagged label</summary>
	public class TaggedOltQueueLabel : TaggedLabelBase, IEquatable<TaggedOltQueueLabel>
	{
		/// <summary>
		/// The label is never null. The constructor creates one and the setter rejects null.
		/// </summary>
		private OltQueueLabel label;

		/// <summary>Basic constructor.</summary>
		public TaggedOltQueueLabel()
		{
			label = new OltQueueLabel();
			// The Tag setter accepts only OltQueue and stores it in the base.
			Tag = TaggedLabel.OltQueue;
		}

		/// <summary>Constructs <see cref="TaggedOltQueueLabel"/> with initial values</summary>
		public TaggedOltQueueLabel(OltQueueLabel label) : this()
		{
			// This goes through the property, so a null label throws ArgumentNullException and any
			// change raises PropertyChanged.
			Label = label;
		}

		/// <summary>Gets or sets the OLT queue in question</summary>
		public OltQueueLabel Label
		{
			get { return label; }
			set
			{
				// An assignment of the same instance returns early, so no change event fires.
				if (ReferenceEquals(value, Label)) return;
				if (ReferenceEquals(value, null)) throw new ArgumentNullException();

				label = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Label"));
			}
		}

		/// <summary>Type marker</summary>
		public override TaggedLabel Tag
		{
			get { return base.Tag; }
			set
			{
				// The classifier is fixed per subclass. Any other value throws; OltQueue is stored
				// in the base.
				if (value != TaggedLabel.OltQueue) throw new MessageFrameworkOperationException("Classifier value cannot be changed from OltQueue");
				base.Tag = value;
			}
		}

		/// <summary>Indicates whether this instance is equal to another instance.</summary>
		/// <param name="other">An instance to compare with this instance.</param>
		/// <returns>true if this instance represents the same value as another instance; otherwise, false.</returns>
		public bool Equals(TaggedOltQueueLabel other)
		{
			if (ReferenceEquals(other, null)) return false;
			if (!base.Equals(other)) return false;
			// The labels are compared by value through OltQueueLabel.Equals, not by reference.
			if (!Label.Equals(other.Label)) return false;
			
			return true;
		}

		/// <summary>Indicates whether this instance is equal to a specific other instance of a derived type.</summary>
		/// <param name="other">An instance to compare with this instance.</param>
		/// <returns>true if this instance represents the same value as another instance; otherwise, false.</returns>
		public override bool Equals(TaggedLabelBase other)
		{
			// The type test keeps a path label and a queue label from comparing equal even if
			// their base fields match.
			return !ReferenceEquals(other, null) && typeof(TaggedOltQueueLabel).IsAssignableFrom(other.GetType()) && Equals((TaggedOltQueueLabel) other);
		}

		/// <summary>Writes the data structure using a BinaryWriter.</summary>
		/// <param name="writer">The BinaryWriter to write data to.</param>
		public override void Pack(BinaryWriter writer)
		{
			// Base fields, including the tag, are written before the label. Unpacking reads them
			// in the same order.
			base.Pack(writer);

			Label.Pack(writer);
		}

		/// <summary>Clones this instance along with its specific type information.</summary>
		/// <returns>A clone of this instance with its specific type information.</returns>
		public TaggedOltQueueLabel CloneSpecific()
		{
			TaggedOltQueueLabel result = new TaggedOltQueueLabel();

			// A deep copy, so changes to the clone's label never reach this instance.
			result.Label = Label.Clone();

			return result;
		}

		/// <summary>Gets the byte length of the classified-specific fields.</summary>
		/// <returns>The byte length of the classified-specific fields.</returns>
		protected override int GetSpecificByteLength()
		{
			int length = 0;

			// A packed queue label is counted as 4 bytes. This must stay in step with what
			// OltQueueLabel.Pack writes.
			length += 4;

			return length;
		}

		/// <summary>Reads data into classified-specific fields using a BinaryReader.</summary>
		/// <param name="reader">The BinaryReader to read data from.</param>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				// The label is filled in place, so the existing instance is reused rather than
				// replaced.
				Label.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				// The field name is added in front of the inner failure path, so errors point to
				// the nested field that failed.
				throw new MessageUnpackException("Label", ex.FailurePath);
			}
		}

		/// <summary>Creates a copy of this instance.</summary>
		/// <returns>A copy of this instance.</returns>
		public override object Clone()
		{
			return CloneSpecific();
		}
	}
}
