/*
 * Models a tagged label as one tag byte followed by fields that depend on the tag. TaggedLabelBase
 * owns the tag: it packs it, compares it and counts its one byte, while each subclass must supply
 * its own field reading, length and clone. StaticUnpack decodes a label of unknown kind by reading
 * the tag byte first and then building the subclass that tag names. Unpack instead refills an
 * existing instance, reading the tag first. TaggedEmptyLabel is the variant with no fields, and
 * TaggedEmptyLabelDescriptor describes it to the framework.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

#pragma warning disable 169
#pragma warning disable 1591

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public abstract class TaggedLabelBase : PackableBase, 
		ICustomType, IBytePackable, Utilities.IPackable, IHasByteLength, ICloneable,
		IEquatable<TaggedLabelBase>
	{
        #region Generated Members 
		private TaggedLabel tag;        

		public TaggedLabelBase()
		{ 
			tag = TaggedLabel.Empty;
		}

		/// <summary>
		/// Virtual so a subclass can refuse other kinds, as TaggedEmptyLabel does.
		/// UnpackCommonFields and StaticUnpack both set the tag through this property, so that
		/// check also runs while decoding.
		/// </summary>
		public virtual TaggedLabel Tag
		{
            get { return tag; }
            set { tag = value; }
		}

		/// <summary>
		/// Reads only the subclass's own fields; the tag byte must already be consumed, so the
		/// reader is positioned just after it.
		/// </summary>
		protected abstract void UnpackClassifiedFields(System.IO.BinaryReader reader);

		/// <summary>
		/// Determines whether two instances contain the same data.
		/// </summary>
		public virtual bool Equals(TaggedLabelBase other)
		{
			if((object)other == (object)null)
				return false;
			// Only the tag takes part here, so at this level two labels of the same kind are equal
			// whatever fields a subclass holds.
			return this.Tag.Equals(other.Tag);
		}

		/// <summary>
		/// Creates a deep clone of this instance
		/// </summary>
		public abstract object Clone();

		/// <summary>
		/// Pack the structure into a byte array
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			writer.Write((System.Byte)this.Tag);
		}
		
		/// <summary>
		/// Unpack the structure from a byte array
		/// </summary>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			// Reads the tag first and then the subclass fields, matching the packed order. On a
			// TaggedEmptyLabel, a tag byte other than 0x00 throws from the Tag setter before any
			// further bytes are read.
			this.UnpackCommonFields(reader);
			this.UnpackClassifiedFields(reader);
		}

		/// <summary>
		/// Unpacks the common fields of this structure from a reader
		/// </summary>
		protected void UnpackCommonFields(System.IO.BinaryReader reader)
		{
			this.Tag = (TaggedLabel)reader.ReadByte();
		}

		/// <summary>
		/// Reads one tag byte, builds the label class that tag names, and then lets that instance
		/// read its own fields. For example, the single byte 0x00 yields a TaggedEmptyLabel that
		/// reads nothing more and reports a byte length of 1.
		/// </summary>
		public static TaggedLabelBase StaticUnpack(BinaryReader reader)
		{
			TaggedLabel tag = TaggedLabel.Empty;
			tag = (TaggedLabel)reader.ReadByte();
			if(tag == TaggedLabel.Olt)
			{ 
				TaggedOltLabel temp = new TaggedOltLabel();
				temp.Tag = tag;
				temp.UnpackClassifiedFields(reader);
				return temp;
			}
			else if(tag == TaggedLabel.Empty)
			{
				TaggedEmptyLabel temp = new TaggedEmptyLabel();
				temp.Tag = tag;
				temp.UnpackClassifiedFields(reader);
				return temp;
			}
			else if(tag == TaggedLabel.Onu)
			{
				TaggedOnuLabel temp = new TaggedOnuLabel();
				temp.Tag = tag;
				temp.UnpackClassifiedFields(reader);
				return temp;
			}
			else if(tag == TaggedLabel.OltPort)
			{
				TaggedOltPortLabel temp = new TaggedOltPortLabel();
				temp.Tag = tag;
				temp.UnpackClassifiedFields(reader);
				return temp;
			}
			else if(tag == TaggedLabel.OnuPort)
			{
				TaggedOnuPortLabel temp = new TaggedOnuPortLabel();
				temp.Tag = tag;
				temp.UnpackClassifiedFields(reader);
				return temp;
			}
			else if(tag == TaggedLabel.OltLink)
			{
				TaggedOltLinkLabel temp = new TaggedOltLinkLabel();
				temp.Tag = tag;
				temp.UnpackClassifiedFields(reader);
				return temp;
			}
			else if(tag == TaggedLabel.OnuLink)
			{
				TaggedOnuLinkLabel temp = new TaggedOnuLinkLabel();
				temp.Tag = tag;
				temp.UnpackClassifiedFields(reader);
				return temp;
			}
			else if(tag == TaggedLabel.OltQueue)
			{
				TaggedOltQueueLabel temp = new TaggedOltQueueLabel();
				temp.Tag = tag;
				temp.UnpackClassifiedFields(reader);
				return temp;
			}
			else if(tag == TaggedLabel.OnuPortQueue)
			{
				TaggedOnuPortQueueLabel temp = new TaggedOnuPortQueueLabel();
				temp.Tag = tag;
				temp.UnpackClassifiedFields(reader);
				return temp;
			}
			else if(tag == TaggedLabel.OnuLinkQueue)
			{
				TaggedOnuLinkQueueLabel temp = new TaggedOnuLinkQueueLabel();
				temp.Tag = tag;
				temp.UnpackClassifiedFields(reader);
				return temp;
			}
			else if(tag == TaggedLabel.OltApp)
			{
				TaggedOltAppLabel temp = new TaggedOltAppLabel();
				temp.Tag = tag;
				temp.UnpackClassifiedFields(reader);
				return temp;
			}
			else if(tag == TaggedLabel.OltPath)
			{
				TaggedOltPathLabel temp = new TaggedOltPathLabel();
				temp.Tag = tag;
				temp.UnpackClassifiedFields(reader);
				return temp;
			}
			else if(tag == TaggedLabel.OltDomain)
			{
				TaggedOltDomainLabel temp = new TaggedOltDomainLabel();
				temp.Tag = tag;
				temp.UnpackClassifiedFields(reader);
				return temp;
			}
			else if(tag == TaggedLabel.OltDest)
			{
				TaggedOltDestLabel temp = new TaggedOltDestLabel();
				temp.Tag = tag;
				temp.UnpackClassifiedFields(reader);
				return temp;
			}
			else if(tag == TaggedLabel.LueStatID)
			{
				TaggedLueStatIDLabel temp = new TaggedLueStatIDLabel();
				temp.Tag = tag;
				temp.UnpackClassifiedFields(reader);
				return temp;
			}
			else
			{
				// Any tag without a branch above, such as 0x0F, still decodes into a
				// TaggedLabelUnknown that keeps the raw tag rather than throwing.
				TaggedLabelUnknown temp = new TaggedLabelUnknown();
				temp.Tag = tag;
				temp.UnpackClassifiedFields(reader);
				return temp;                
			}
		}

		protected int GetCommonByteLength()
		{
			int size = 0;
			size += 1; // tag
			return size;
		}

		/// <summary>
		/// Gives the total packed size: one tag byte plus the subclass's field bytes, for example 1
		/// + 0 = 1 for TaggedEmptyLabel.
		/// </summary>
		public int GetByteLength()
		{
			return this.GetCommonByteLength() + this.GetSpecificByteLength();
		}

		protected abstract int GetSpecificByteLength();
        #endregion
    }

	/// <summary>
	/// A label that carries no data beyond its 0x00 tag, so it packs to a single byte.
	/// </summary>
	public sealed class TaggedEmptyLabel : TaggedLabelBase, IEquatable<TaggedEmptyLabel>
	{
		#region Generated Members 
        public TaggedEmptyLabel()
		{
			base.Tag = TaggedLabel.Empty;
        }

		/// <summary>
		/// Setting Empty does nothing, since the constructor already stored it through base.Tag.
		/// Any other value throws MessageFrameworkOperationException, so an instance never holds
		/// another kind.
		/// </summary>
		public override TaggedLabel Tag 
		{
            get { return base.Tag; }
            set 
            {
				if (value != TaggedLabel.Empty)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from Empty");
				}
            }
		}
	
		/// <summary>
		/// Determines whether two instances contain the same data.
		/// </summary>
		public bool Equals(TaggedEmptyLabel other)
		{
			if((object)other == (object)null)
				return false;

			return base.Equals(other);
		}
		/// <summary>
		/// Determines whether two instances contain the same data.
		/// </summary>
		public override bool Equals(TaggedLabelBase other)
		{
			if((object)other == (object)null)
			return false;

			// Rejects any other label class before comparing. Because this class is sealed, only
			// TaggedEmptyLabel passes, and since the tag is locked to Empty, two such labels
			// always compare equal.
			if(!typeof(TaggedEmptyLabel).IsAssignableFrom(other.GetType()))
				return false;
            
			return this.Equals((TaggedEmptyLabel)other);
		}

		/// <summary>
		/// Pack the structure into a byte array
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer)
		{
            base.Pack(writer);
		}

		public TaggedEmptyLabel CloneSpecific()
		{
			// There are no fields to copy; a new instance already has the Empty tag.
			TaggedEmptyLabel copy = new TaggedEmptyLabel();
            return copy;
		}

		protected override int GetSpecificByteLength()
		{
			int size = 0;
			return size;
		}

		/// <summary>
		/// Reads nothing, because the label ends right after its tag byte.
		/// </summary>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
		}
		
		public override object Clone()
		{
			return this.CloneSpecific();
        }
        #endregion
    }

/// <summary>
/// Framework metadata for TaggedEmptyLabel under the Misc category. GetFields returns an empty list
/// and LengthFieldInfo is null, which fits a specific length of zero.
/// </summary>
internal sealed class TaggedEmptyLabelDescriptor : Ixnedex.Host.MessageFramework.StructureDescriptor<TaggedEmptyLabel>
{
	public override string ShortName
	{
		get { return "TaggedEmptyLabel"; }
	}
	public override string LongName
	{
		get { return "Tagged Empty Label"; }
	}
	public override string Description
	{
		get { return "An empty tagged label, for use as the inner part of an application label"; }
	}
	public override ICategory Category
	{
		get { return Categories.Misc; }
	}
	public override ILengthFieldInfo LengthFieldInfo
	{
		get { return null; }
	}

	public override IEnumerable<IFieldDescriptor> GetFields()
	{
		return new IFieldDescriptor[]
		{
		};
	}
}
}
