using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip.Enumerations;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// An OLT tagged link label
	/// </summary>
	public class TaggedOltLinkLabel : TaggedLabelBase, IEquatable<TaggedOltLinkLabel>
	{
		#region Member Declarations
		/// <summary>
		/// The OLT link in question
		/// </summary>
		private MacAddress label;
		#endregion
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the TaggedOltLinkLabel class
		/// </summary>
		public TaggedOltLinkLabel()
      {
			// Initialize all variables
			this.label = new MacAddress();

			// We need to set the tag
			base.Tag = TaggedLabel.OltLink;
		}
		/// <summary>
		/// Initializes a new instance of the TaggedOltLinkLabel class
		/// </summary>
		/// <param name="label">The OLT link in question</param>
		public TaggedOltLinkLabel(MacAddress label) : this()
		{
			// Goes through the Label setter, so a null label throws ArgumentNullException here
			// rather than leaving the field null.
			this.Label = label;
		}
		#endregion
		#region Properties
		/// <summary>
		/// Gets or sets the OLT link in question
		/// </summary>
		public MacAddress Label
		{
			get { return this.label; }
			set
			{
				// Assigning the current value returns early, so no PropertyChanged event is raised
				// for a no-op set.
				if (value == this.Label) return;
				else if (value == null)
				{
					throw new ArgumentNullException();
				}
				// Null is rejected above, so Label is never null and Pack, Equals and Clone can
				// dereference it without checks.
				this.label = value;
				base.OnPropertyChanged(new PropertyChangedEventArgs("Label"));
			}
		}
		/// <summary>
		/// Gets or sets the different classification of values within this
		/// class.  May not be changed and will throw MessageFrameworkOperationException.
		/// </summary>
		public override TaggedLabel Tag
		{
			get { return base.Tag; }
			set
			{
				// Assigning OltLink is accepted and ignored; any other tag throws, so the tag set
				// in the constructor is fixed for the instance's life.
				if (value != TaggedLabel.OltLink) throw new MessageFrameworkOperationException("Classifier value cannot be changed from OltLink");
			}
		}
		#endregion
		#region IStructuredEquatable<TaggedOltLinkLabel> Members
		/// <summary>
		/// Determines if this instance is equal to another of the same type
		/// </summary>
		/// <param name="other">The instance to compare with</param>
		/// <returns>True, if the instances are equal, or False</returns>
		public bool Equals(TaggedOltLinkLabel other)
		{
			if (ReferenceEquals(other, null)) return false;
			// Both the base fields and the link address must match; the null check above keeps a
			// null argument from reaching base.Equals.
			return base.Equals(other) && this.Label.Equals(other.Label);
		}
		#endregion
		#region IStructureEquatable Members
		/// <summary>
		/// Determines if this instance is equal to another of the same type
		/// </summary>
		/// <param name="other">The instance to compare with</param>
		/// <returns>True, if the instances are equal, or False</returns>
		public override bool Equals(TaggedLabelBase other)
		{
			// IsAssignableFrom admits derived types too, and the cast then routes to the typed
			// Equals.
			return !ReferenceEquals(other, null) && typeof(TaggedOltLinkLabel).IsAssignableFrom(other.GetType()) && this.Equals((TaggedOltLinkLabel)other);
		}
		#endregion
		#region IStructuredPackable Members
		/// <summary>
		/// Packs this instance into the BinaryWriter of other
		/// </summary>
		/// <param name="writer">The instance to pack into</param>
		public override void Pack(BinaryWriter writer)
		{
			// The base part is written before the address, and the unpack side expects the same
			// order.
			base.Pack(writer);
			this.Label.Pack(writer);
		}
		#endregion
		#region IStructuredCloneable<TaggedOltLinkLabel> Members
		/// <summary>
		/// Creates a new instance of this type as a copy of this instance
		/// </summary>
		/// <returns>A new TaggedOltLinkLabel</returns>
		public TaggedOltLinkLabel CloneSpecific()
		{
			TaggedOltLinkLabel created = new TaggedOltLinkLabel();
			// The address is cloned so the copy and the original never share one mutable
			// MacAddress.
			created.Label = this.Label.Clone();
			return created;
		}
		#endregion
		#region IStructureCloneable Members
		/// <summary>
		/// Clones this instance (as TaggedOltLinkLabel exactly)
		/// </summary>
		/// <returns>A new TaggedOltLinkLabel</returns>
		public override object Clone()
		{
			return this.CloneSpecific();
		}
		#endregion
		#region IStructureByteLength Members
		/// <summary>
		/// Provides the number of bytes this instance occupies
		/// </summary>
		/// <returns>The number of bytes this instance requires</returns>
		protected override int GetSpecificByteLength()
		{
			int ret = 0;
			// A MAC address is 6 bytes, so this part always adds 6 on top of whatever the base
			// counts.
			ret += 6;
			return ret;
		}
		#endregion
		#region IStructuredUnpackable Members
		/// <summary>
		/// Upacks this instance from the specified BinaryReader
		/// </summary>
		/// <param name="reader">The reader to unpack from</param>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				this.Label.Unpack(reader);
			}
			catch (Exception)
			{
				// Any failure while reading is reported as a MessageUnpackException naming the
				// field, which hides the original exception type.
				throw new MessageUnpackException("Label");
			}
		}
		#endregion
	}
}
