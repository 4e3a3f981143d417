/*
 * Represents a variable descriptor on the Attribute branch whose body is a single 2-byte leaf
 * code. The branch classifier is set through the base at construction, and the override setter
 * afterwards only allows Attribute. Pack writes the base header and then the leaf as an unsigned
 * 16-bit value. UnpackClassifiedFields reads it back in the same width. The descriptor classes
 * expose Leaf for generic field access.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using Ixnedex.Host.MessageFramework;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class TelbezoVarDescriptorAttribute : TelbezoVarDescriptorBase, IEquatable<TelbezoVarDescriptorAttribute>
	{
		#region Private Fields
		
		private VarLeafAttribute leaf;
		#endregion

		#region Constructors

		public TelbezoVarDescriptorAttribute()
		{
			// The leaf starts at zero. A literal 0 converts implicitly to any enum type.
			leaf = 0;

			// This goes through base because the override setter below only validates.
			base.Branch = TelbezoBranch.Attribute;
		}

		public TelbezoVarDescriptorAttribute(VarLeafAttribute leaf) 
			: this()
		{
			Leaf = leaf;
		}
		#endregion

		#region Public Properties

		public VarLeafAttribute Leaf
		{
			get
			{
				return leaf;
			}
			set
			{
				// An unchanged value returns early, so PropertyChanged fires only on a real
				// change.
				if (value == Leaf) return; leaf = value;
			
				OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
			}
			
		}
		
		#endregion

		#region Class Specific Properties

		/// <summary>
		/// This field is not used for values of this type.
		/// </summary>
		public override TelbezoBranch Branch
		{
			get
			{
				return base.Branch;
			}
			// Assigning Attribute again does nothing. Any other value throws, keeping the packed
			// branch consistent with this type.
			set
			{if(value != TelbezoBranch.Attribute) throw new MessageFrameworkOperationException("Classifier value cannot be changed from Attribute"); }
		}
		#endregion

		#region Equality

		public bool Equals(TelbezoVarDescriptorAttribute other)
		{
			if (ReferenceEquals(other, null)) return false;
			return base.Equals(other) 
				&& Leaf.Equals(other.Leaf);
		}

		public override bool Equals(TelbezoVarDescriptorBase other)
		{
			return other != null
				&& typeof (TelbezoVarDescriptorAttribute).IsAssignableFrom(other.GetType())
				&& Equals((TelbezoVarDescriptorAttribute)other);
		}
		#endregion

		#region Pack and Unpack

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// The cast to ushort writes two little-endian bytes, matching the 2 in
			// GetSpecificByteLength.
			writer.Write((ushort)Leaf);
		}

		public TelbezoVarDescriptorAttribute CloneSpecific()
		{
			TelbezoVarDescriptorAttribute retVal = new TelbezoVarDescriptorAttribute();
			retVal.Leaf = Leaf;
			return retVal;
		}

		protected override int GetSpecificByteLength()
		{
			int totalSize = 0;
			totalSize += 2;
			return totalSize;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
			// Any 16-bit value is accepted, including codes with no named member. A read that runs
			// short of data is reported as a failure of Leaf.
			Leaf = (VarLeafAttribute)reader.ReadUInt16();
			}
			catch(Exception ex)
			{
				throw new MessageUnpackException("Leaf");
			}
		}

		#endregion

		#region Clone Methods

		public override object Clone()
		{
			return CloneSpecific();
		}
		#endregion
	}

	internal class TelbezoVarDescriptorAttributeDescriptor : StructureDescriptor<TelbezoVarDescriptorAttribute>
	{
		public TelbezoVarDescriptorAttributeDescriptor() 
			: base("TelbezoVarDescriptorAttribute", "TELBEZO Var Descriptor Attribute", "", Categories.Misc, null)
		{
		}
		public override IEnumerable<IFieldDescriptor> GetFields() { return new IFieldDescriptor[] {
			new TelbezoVarDescriptorAttribute_LeafFieldDescriptor(), 
		}; }
	}
		
	internal class TelbezoVarDescriptorAttribute_LeafFieldDescriptor : FieldDescriptor<VarLeafAttribute, TelbezoVarDescriptorAttribute>
	{
		public TelbezoVarDescriptorAttribute_LeafFieldDescriptor() : base("Leaf", "Leaf", "") { }
		
		public override VarLeafAttribute GetValue(TelbezoVarDescriptorAttribute parent)
		{
			return parent.Leaf;
		}
		
		public override void SetValue(TelbezoVarDescriptorAttribute parent, VarLeafAttribute value)
		{
			parent.Leaf = value;
		}
	}
}
