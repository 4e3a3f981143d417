// *********************************************************************
// Auto-generated code. Do not edit.
// *********************************************************************

using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public class TaggedOltLabel : TaggedLabelBase, IEquatable<TaggedOltLabel>
	{
		private MacAddress label = new MacAddress();
		public TaggedOltLabel() : base()
		{
			base.Tag = TaggedLabel.Olt;
		}

		public TaggedOltLabel(MacAddress label) : this()
		{
			Label = label;
		}

		public MacAddress Label
		{
			get
			{
				return label;
			}
			set
			{
				if (value == Label)
					return;
				if (value == null)
					throw new ArgumentNullException();
				label = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(@"Label"));
			}
		}

		public override TaggedLabel Tag
		{
			get
			{
				return base.Tag;
			}
			set
			{
				if (value != TaggedLabel.Olt)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from Olt");
			}
		}

		public bool Equals(TaggedOltLabel other)
		{
			if (other == null)
				return false;
			return base.Equals(other)
				 && Label.Equals(other.Label)
				 && true;
		}

		public override bool Equals(TaggedLabelBase other)
		{
			return other != null &&
				typeof(TaggedOltLabel).IsAssignableFrom(other.GetType()) &&
				Equals((TaggedOltLabel)other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			Label.Pack(writer);
		}

		public TaggedOltLabel CloneSpecific()
		{
			TaggedOltLabel other = new TaggedOltLabel();
			other.Label = Label.Clone();
			return other;
		}

		protected override int GetSpecificByteLength()
		{
			int byteLength = 0;
			byteLength += 6;
			return byteLength;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				Label.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException(@"Label");
			}
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}
}
