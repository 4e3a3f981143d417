/*
 * Represents a tagged label whose tag is fixed to OltPath and whose only own field is a 16-bit
 * path ID. The base type's fields are packed first, then the path ID. Unpacking reads the path ID
 * in UnpackClassifiedFields, and GetSpecificByteLength reports its two bytes.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	public class TaggedOltPathLabel : TaggedLabelBase, IEquatable<TaggedOltPathLabel>
	{
		public TaggedOltPathLabel()
		{
			pathID = 0;
			base.Tag = TaggedLabel.OltPath;
		}

		public TaggedOltPathLabel(ushort pathID) : this()
		{
			this.PathID = pathID;
		}

		private ushort pathID;
		
		public ushort PathID
		{
			get
			{
				 return pathID;
			}
			
			set
			{
				if(value == this.PathID)
					return;
				
				pathID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PathID"));
			}
		}
		
		public override TaggedLabel Tag
		{
			get
			{
				return base.Tag;
			}
			
			// Any tag other than OltPath throws; OltPath itself is accepted without storing
			// anything, since the constructor already set it.
			set
			{
				if(value != TaggedLabel.OltPath)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from OltPath");
				}
			}
		}
		
		public bool Equals(TaggedOltPathLabel other)
		{
			if(other == null) return false;
		
			
			// Base fields must match first, then the path ID.
			if(base.Equals(other))
			{
				
				return PathID.Equals(other.PathID);


			}
			
			
			return false;
		}
		
		public override bool Equals(TaggedLabelBase other)
		{
			if(other == null) return false;
		
			// Other label types are unequal without a cast.
			if(!typeof(TaggedOltPathLabel).IsAssignableFrom(other.GetType())) return false;
			
			return Equals((TaggedOltPathLabel)other);
		}
		
		
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			
			writer.Write(PathID);
		}
		
		/// <summary>
		/// A new instance gets its OltPath tag from the constructor, so only PathID needs copying.
		/// </summary>
		public TaggedOltPathLabel CloneSpecific()
		{
			TaggedOltPathLabel clone = new TaggedOltPathLabel();
			clone.PathID = this.PathID;
			return clone;
		}

		protected override int GetSpecificByteLength()
		{
			int result = 0;
			result += 2;
			return result;
		}
		
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{ 
			
			try
			{
				 PathID = reader.ReadUInt16();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("PathID");
			}
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}
}
