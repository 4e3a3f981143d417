/*
 * Represents a tagged label whose tag is fixed at OnuPort and whose payload is one PortLabel, plus
 * descriptors that expose that Label to the message framework. Pack writes the base part and then
 * the label, and UnpackClassifiedFields reads the label back. GetSpecificByteLength reports the
 * label's share of the size. Label is never null: the constructor creates a default one and the
 * setter rejects null.
 */
using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip.Structures
{
#pragma warning disable 1591 //C# doesn't understand that using "Generated Code" makes this unnecessary
	public class TaggedOnuPortLabel :
		TaggedLabelBase, IEquatable<TaggedOnuPortLabel>
	{
		public TaggedOnuPortLabel()
		{
			// The field is assigned directly, so creating the default label raises no
			// PropertyChanged during construction.
			this.label = new PortLabel();
			base.Tag = TaggedLabel.OnuPort;
		} //constructor()
		/// <summary>
		/// Chains to the default constructor, then replaces the default label through the setter,
		/// which throws ArgumentNullException for null.
		/// </summary>
		public TaggedOnuPortLabel(PortLabel label) : this() { this.Label = label; }

		private PortLabel label;
		public PortLabel Label
		{
			get { return label; }
			set
			{
				if (value == label) return; //no change
				
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				label = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Label"));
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
				// Rejects any tag other than OnuPort; assigning OnuPort is accepted but stores
				// nothing, because the constructor already set it.
				if (value != TaggedLabel.OnuPort)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from OnuPort");
				}
			}
		}

		public bool Equals(TaggedOnuPortLabel other)
		{
			if (other == null) return false;

			return base.Equals(other) &&
			Label.Equals(other.Label);
		}

		public override bool Equals(TaggedLabelBase other)
		{
			return (other != null && typeof(TaggedOnuPortLabel).IsAssignableFrom(other.GetType()) &&
				Equals((TaggedOnuPortLabel)other));
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			Label.Pack(writer);
		}

		public TaggedOnuPortLabel CloneSpecific()
		{
			var toReturn = new TaggedOnuPortLabel();
			// Assigns the result of Label.Clone() rather than this instance's own Label reference.
			toReturn.Label = this.Label.Clone();
			return toReturn;
		}

		protected override int GetSpecificByteLength()
		{
			int length = 0;
			
			// A fixed 8 bytes for the label; this constant has to stay in step with what
			// PortLabel.Pack writes.
			length += 8;//for the porttype and port
			return length;
		}
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			
			try
			{
				Label.Unpack(reader);
			}
			catch (Exception)
			{
				// Any failure inside the label is reported as a MessageUnpackException naming
				// Label, without the inner exception or failure path.
				throw new MessageUnpackException("Label");
			}
		}
		public override object Clone()
		{
			return CloneSpecific();
		}
	}

	#region Messaging Data
	internal class TaggedOnuPortLabelDescriptor : StructureDescriptor<TaggedOnuPortLabel>
	{
		public TaggedOnuPortLabelDescriptor()
			: base("TaggedOnuPortLabel", "Tagged ONU Port Label", "An ONU tagged port label",
				Categories.Misc, null)
		{ }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			IFieldDescriptor[] toReturn = { new TaggedOnuPortLabel_LabelFieldDescriptor() };

			return toReturn;
		}
	}

	internal class TaggedOnuPortLabel_LabelFieldDescriptor : FieldDescriptor<PortLabel, TaggedOnuPortLabel>
	{
		public TaggedOnuPortLabel_LabelFieldDescriptor() : base("Label", "Label", "The ONU port in question") { }

		public override PortLabel GetValue(TaggedOnuPortLabel parent)
		{ return parent.Label; }
		public override void SetValue(TaggedOnuPortLabel parent, PortLabel value)
		{ parent.Label = value; }
	}
	#endregion
#pragma warning restore 1591
}
