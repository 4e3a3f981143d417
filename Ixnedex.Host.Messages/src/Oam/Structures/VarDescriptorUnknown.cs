using Ixnedex.Host.MessageFramework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// A variable descriptor that is custom to the implementation.
	/// </summary>
	public class VarDescriptorUnknown : VarDescriptorBase, IEquatable<VarDescriptorUnknown>
	{
		private ushort leaf;
		
		/// <summary>
		/// Creates a new instance of the structure with default values.
		/// </summary>
		public VarDescriptorUnknown()
		{
			this.Leaf = 0;
			// Branch is not fixed here. StaticUnpack overwrites it with whatever byte was read.
			this.Branch = VarBranch.End;
		}
		
		/// <summary>
		/// Creates a new instance of the structure with the specified values.
		/// </summary>
		/// <param name="Leaf"></param>
		public VarDescriptorUnknown(ushort leaf)
		: this()
		{
			this.Leaf = leaf;
		}
		
		public ushort Leaf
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
		/// Compares the structure against another structure to see if all of the parameters are equal.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public bool Equals(VarDescriptorUnknown other)
		{
			if(other == null) return false;
			return 
				base.Equals( other ) 
				&& this.Leaf.Equals( other.Leaf );
		}

		public override bool Equals(VarDescriptorBase other)
		{
			if(other == null) return false;
			// A different descriptor type is never equal, even when the branch and leaf values
			// match.
			if(typeof(VarDescriptorUnknown).IsAssignableFrom(other.GetType()) == false) return false;
			return Equals((VarDescriptorUnknown)other);
		}
		
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			writer.Write(this.Leaf);
		}

		/// <summary>
		/// The clone copies both Leaf and Branch from the source.
		/// </summary>
		public VarDescriptorUnknown CloneSpecific()
		{
			VarDescriptorUnknown clone = new VarDescriptorUnknown();
			clone.Leaf = this.Leaf;
			clone.Branch = this.Branch;
			return clone;
		}

		/// <summary>
		/// The leaf is a 16-bit value, so the payload is 2 bytes.
		/// </summary>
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
				this.Leaf = reader.ReadUInt16();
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
	class VarDescriptorUnknownDescriptor : StructureDescriptor<VarDescriptorUnknown>
	{
		public VarDescriptorUnknownDescriptor()
		: base(
		@"VarDescriptorUnknown",
		@"Var Descriptor Unknown",
		@"",
		Categories.Misc,
		null)
		{
		}
		
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			yield return new VarDescriptorUnknown_LeafFieldDescriptor();
		}
	}
	
	class VarDescriptorUnknown_LeafFieldDescriptor
		: FieldDescriptor<ushort, VarDescriptorUnknown>
	{
		public VarDescriptorUnknown_LeafFieldDescriptor()
		: base(
		@"Leaf",
		@"Leaf",
		@"")
		{
		}
		
		public override ushort GetValue(VarDescriptorUnknown parent)
		{
			return parent.Leaf;
		}

		public override void SetValue(VarDescriptorUnknown parent, ushort value)
		{
			parent.Leaf = value;
		}
	}
}
