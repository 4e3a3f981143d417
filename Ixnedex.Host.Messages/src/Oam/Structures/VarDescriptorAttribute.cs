using Ixnedex.Host.MessageFramework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// A variable descriptor that is an attribute which points to a leaf containing an attribute.
	/// </summary>
	public class VarDescriptorAttribute : VarDescriptorBase, IEquatable<VarDescriptorAttribute>
	{
		private VarLeafAttribute leaf;
		
		/// <summary>
		/// Creates a new instance of the structure with default values.
		/// </summary>
		public VarDescriptorAttribute()
		{
			this.Leaf = default(VarLeafAttribute);
			// The base setter is used directly because this class's override ignores every value,
			// even Attribute.
			base.Branch = VarBranch.Attribute;
		}
		
		/// <summary>
		/// Creates a new instance of the structure with the specified values.
		/// </summary>
		/// <param name="Leaf"></param>
		public VarDescriptorAttribute(VarLeafAttribute leaf)
		: this()
		{
			this.Leaf = leaf;
		}
		
		public VarLeafAttribute Leaf
		{
			get
			{
				return this.leaf;
			}
			set
			{
				if(value == this.Leaf) return;
				this.leaf = value;
				this.OnPropertyChanged( new PropertyChangedEventArgs( "Leaf" ) );
			}
		}
		/// <summary>
		/// Assigning Attribute does nothing, and any other value throws. Because of this, the
		/// branch can never change after construction.
		/// </summary>
		public override VarBranch Branch
		{
			get
			{
				return base.Branch;
			}
			set
			{
				if(value != VarBranch.Attribute)
				{
					throw new MessageFrameworkOperationException( "Classifier value cannot be changed from Attribute" );
				}
			}
		}
		
		/// <summary>
		/// Compares the structure against another structure to see if all of the parameters are equal.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public bool Equals(VarDescriptorAttribute other)
		{
			if(other == null) return false;
			return 
				base.Equals( other ) 
				&& this.Leaf.Equals( other.Leaf );
		}

		public override bool Equals(VarDescriptorBase other)
		{
			if(other == null) return false;
			if(typeof(VarDescriptorAttribute).IsAssignableFrom(other.GetType()) == false) return false;
			return Equals((VarDescriptorAttribute)other);
		}
		
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// The leaf enum is written as 2 bytes, so its values must fit in 16 bits.
			writer.Write((ushort)this.Leaf);
		}

		/// <summary>
		/// Branch needs no copying because every instance is always Attribute.
		/// </summary>
		public VarDescriptorAttribute CloneSpecific()
		{
			VarDescriptorAttribute clone = new VarDescriptorAttribute();
			clone.Leaf = this.Leaf;
			return clone;
		}

		protected override int GetSpecificByteLength()
		{
			int num = 0;
			
			num += 2;
			
			return num;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				// Any 16-bit value is accepted, even one that matches no named VarLeafAttribute
				// member.
				this.Leaf = (VarLeafAttribute)reader.ReadUInt16();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Leaf");
			}
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}
	class VarDescriptorAttributeDescriptor : StructureDescriptor<VarDescriptorAttribute>
	{
		public VarDescriptorAttributeDescriptor()
		: base(
		@"VarDescriptorAttribute",
		@"Var Descriptor Attribute",
		@"",
		Categories.Misc,
		null)
		{
		}
		
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			yield return new VarDescriptorAttribute_LeafFieldDescriptor();
		}
	}
	
	class VarDescriptorAttribute_LeafFieldDescriptor
		: FieldDescriptor<VarLeafAttribute, VarDescriptorAttribute>
	{
		public VarDescriptorAttribute_LeafFieldDescriptor()
		: base(
		@"Leaf",
		@"Leaf",
		@"")
		{
		}
		
		public override VarLeafAttribute GetValue(VarDescriptorAttribute parent)
		{
			return parent.Leaf;
		}

		public override void SetValue(VarDescriptorAttribute parent, VarLeafAttribute value)
		{
			parent.Leaf = value;
		}
	}
}
