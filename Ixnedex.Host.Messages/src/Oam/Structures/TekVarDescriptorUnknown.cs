/*
 * Models a descriptor variant carrying a single 16-bit leaf value after the base header. It starts
 * on the End branch like TekVarDescriptorEnd, but this class does not override Branch, so the
 * branch can be changed afterwards and CloneSpecific copies it. Pack and UnpackClassifiedFields
 * move the leaf as two bytes, and the internal descriptor classes expose it to the framework as
 * the field "Leaf".
 */
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using System;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class TekVarDescriptorUnknown: TekVarDescriptorBase, IEquatable<TekVarDescriptorUnknown>
	{
		private UInt16 leaf;

		public TekVarDescriptorUnknown(): base()
		{
			leaf = 0;
			// Set through base as in TekVarDescriptorEnd; with no override here, callers may still
			// assign another branch later.
			base.Branch = TekBranch.End;
		}

		public TekVarDescriptorUnknown(UInt16 leaf): this()
		{
			Leaf = leaf;
		}

		public UInt16 Leaf
		{
			get { return leaf; }
			set 
			{ 
				// Unchanged values return early, so PropertyChanged fires only on a real change.
				if(value == this.Leaf) return;
				leaf = value; 
			    OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
			}
		}

		#region IEquatable<TekVarDescriptorUnknown> Members
		public Boolean Equals(TekVarDescriptorUnknown other)
		{
			if(other == null) return false;
			if(!base.Equals(other)) return false;
			if(!this.Leaf.Equals(other.Leaf)) return false;
			return true;
		}
		#endregion
		#region IEquatable<TekVarDescriptorBase> Members
		public override Boolean Equals(TekVarDescriptorBase other)
		{
			if((other==null) || !typeof(TekVarDescriptorUnknown).IsAssignableFrom(other.GetType())) return false;
			return Equals((TekVarDescriptorUnknown)other);
		}
		#endregion
		#region MessageFrameworkMessage Members

		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
			// BinaryWriter writes the UInt16 as two little-endian bytes, matching ReadUInt16 on
			// unpack.
			writer.Write(this.Leaf);
		}

		public TekVarDescriptorUnknown CloneSpecific()
		{
			// The branch and leaf are copied; the clone gets any other header state from
			// the default constructor.
			TekVarDescriptorUnknown retVal = new TekVarDescriptorUnknown();
			retVal.Branch = Branch;
			retVal.Leaf = Leaf;
			return retVal;
		}

		protected override Int32 GetSpecificByteLength()
		{
			Int32 length = 0; 
			// Always 2 bytes, whatever the leaf value.
			length += sizeof(UInt16); //Leaf
			return length;
		}

		protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
		{
			try
			{
				this.Leaf = ((UInt16)reader.ReadUInt16());
			}
			catch(Exception) 
			{
				 // With fewer than two bytes left, ReadUInt16 throws; that is rethrown as a
				 // MessageUnpackException naming Leaf, and the original exception is dropped.
				 throw new MessageUnpackException("Leaf");
			}
		}
		#endregion
		#region ICloneable Members

		public override object Clone()
		{
			return CloneSpecific();
		}

		#endregion
	}

	internal class TekVarDescriptorUnknownDescriptor : StructureDescriptor<TekVarDescriptorUnknown>
	{
		public TekVarDescriptorUnknownDescriptor(): base("TekVarDescriptorUnknown", "Tek Var Descriptor Unknown", "", Categories.Misc, null)
		{
		}

		public  override IEnumerable<IFieldDescriptor> GetFields() 
		{
			return new IFieldDescriptor[] {
				new TekVarDescriptorUnknown_LeafFieldDescriptor()
			};
		}
	}

	internal class TekVarDescriptorUnknown_LeafFieldDescriptor : FieldDescriptor<UInt16, TekVarDescriptorUnknown>
	{
		public TekVarDescriptorUnknown_LeafFieldDescriptor(): base("Leaf", "Leaf", "")
		{
		}

		public  override UInt16 GetValue(TekVarDescriptorUnknown parent)
		{
			return parent.Leaf;
		}
		
		public  override void SetValue(TekVarDescriptorUnknown parent, UInt16 value)
		{
			parent.Leaf = value;
		}
	}

}
