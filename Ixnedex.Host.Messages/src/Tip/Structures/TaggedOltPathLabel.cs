using System;
using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	using MessageFramework;

	/// <summary>OLT path tagged label</summary>
	public class TaggedOltPathLabel : TaggedLabelBase, IEquatable<TaggedOltPathLabel>
	{
		/// <summary>
		/// The path ID starts at 0 and is written on the wire as 2 bytes.
		/// </summary>
		private ushort pathID;

		/// <summary>Basic constructor.</summary>
		public TaggedOltPathLabel()
		{
			pathID = 0;
			// The Tag setter accepts only OltPath and stores it in the base.
			Tag = TaggedLabel.OltPath;
		}

		/// <summary>Constructs <see cref="TaggedOltPathLabel"/> with initial values</summary>
		public TaggedOltPathLabel(ushort pathID) : this()
		{
			PathID = pathID;
		}

		/// <summary>Gets or sets the OLT path in question</summary>
		public ushort PathID
		{
			get { return pathID; }
			set
			{
				// Setting the value it already has raises no PropertyChanged event.
				if (value == PathID) return;
				
				pathID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PathID"));
			}
		}

		/// <summary>Type marker</summary>
		public override TaggedLabel Tag
		{
			get { return base.Tag; }
			set
			{
				// Any value other than OltPath throws, so the subclass and its tag always agree.
				if (value != TaggedLabel.OltPath) throw new MessageFrameworkOperationException("Classifier value cannot be changed from OltPath");
				base.Tag = value;
			}
		}

		/// <summary>Indicates whether this instance is equal to another instance.</summary>
		/// <param name="other">An instance to compare with this instance.</param>
		/// <returns>true if this instance represents the same value as another instance; otherwise, false.</returns>
		public bool Equals(TaggedOltPathLabel other)
		{
			if (ReferenceEquals(other, null)) return false;
			if (!base.Equals(other)) return false;
			// Equality is the base fields plus the path ID.
			if (!PathID.Equals(other.PathID)) return false;
			
			return true;
		}

		/// <summary>Indicates whether this instance is equal to a specific other instance of a derived type.</summary>
		/// <param name="other">An instance to compare with this instance.</param>
		/// <returns>true if this instance represents the same value as another instance; otherwise, false.</returns>
		public override bool Equals(TaggedLabelBase other)
		{
			// Only this type or a subclass can be equal. Any other label kind returns false
			// without a cast error.
			return !ReferenceEquals(other, null) && typeof(TaggedOltPathLabel).IsAssignableFrom(other.GetType()) && Equals((TaggedOltPathLabel) other);
		}

		/// <summary>Writes the data structure using a BinaryWriter.</summary>
		/// <param name="writer">The BinaryWriter to write data to.</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

			// BinaryWriter writes the ushort little-endian in 2 bytes. For example, 0x0102 is
			// written as 02 01.
			writer.Write(PathID);
		}

		/// <summary>Clones this instance along with its specific type information.</summary>
		/// <returns>A clone of this instance with its specific type information.</returns>
		public TaggedOltPathLabel CloneSpecific()
		{
			TaggedOltPathLabel result = new TaggedOltPathLabel();

			result.PathID = PathID;

			return result;
		}

		/// <summary>Gets the byte length of the classified-specific fields.</summary>
		/// <returns>The byte length of the classified-specific fields.</returns>
		protected override int GetSpecificByteLength()
		{
			int length = 0;

			// 2 bytes, the size of the ushort written by Pack.
			length += 2;

			return length;
		}

		/// <summary>Reads data into classified-specific fields using a BinaryReader.</summary>
		/// <param name="reader">The BinaryReader to read data from.</param>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				// A short stream or any other read error is rethrown as a MessageUnpackException
				// naming PathID.
				PathID = reader.ReadUInt16();
			}
			catch (Exception) { throw new MessageUnpackException("PathID"); }
		}

		/// <summary>Creates a copy of this instance.</summary>
		/// <returns>A copy of this instance.</returns>
		public override object Clone()
		{
			return CloneSpecific();
		}
	}
}
