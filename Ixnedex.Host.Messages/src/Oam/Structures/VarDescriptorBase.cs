using Ixnedex.Host.MessageFramework;
using System;
using System.ComponentModel;
using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// A representation of the variable descriptor, which describes what a variable is.
	/// </summary>
	public abstract class VarDescriptorBase : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<VarDescriptorBase>
	{
		private VarBranch branch;
		
		/// <summary>
		/// Creates a new instance of the descriptor with default values.
		/// </summary>
		public VarDescriptorBase()
		{
			// A new descriptor starts as End, so it packs as the single branch byte.
			this.branch = VarBranch.End;
		}
		
		public virtual VarBranch Branch
		{
			get
			{
				return this.branch;
			}
			set
			{
				if(value == this.Branch) return;
				this.branch = value;
				this.OnPropertyChanged( new PropertyChangedEventArgs( "Branch" ) );
			}
		}

		/// <summary>
		/// Compares the structure against another structure to see if all of the parameters are equal.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public virtual bool Equals(VarDescriptorBase other)
		{
			if(other == null) return false;
			return
				this.Branch.Equals( other.Branch );
		}
		
		/// <summary>
		/// Only the branch byte is written here. Subclasses append their own fields after it.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write((byte)this.Branch);
		}

		protected abstract void UnpackClassifiedFields(BinaryReader reader);
		
		public override void Unpack(BinaryReader reader)
		{
			UnpackCommonFields( ref reader );
			UnpackClassifiedFields( reader );
		}

		/// <summary>
		/// Reads the branch byte through the Branch setter. For fixed-branch subclasses that setter
		/// throws if the byte differs, and the error is reported as "Branch".
		/// </summary>
		protected void UnpackCommonFields(ref BinaryReader reader)
		{
			try
			{
				this.Branch = (VarBranch)reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Branch");
			}
		}

		/// <summary>
		/// Unpacks a descriptor from the specified reader, choosing its type by the branch that is read first.
		/// </summary>
		/// <param name="reader">The BinaryReader to unpack from.</param>
		/// <returns>The unpacked structure.</returns>
		public static VarDescriptorBase StaticUnpack(BinaryReader reader)
		{
			VarBranch classifier = VarBranch.End;
			try
			{
				classifier	= (VarBranch)reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Branch");
			}
			// Byte 0 is handled as the End descriptor. It is compared as a raw number rather than
			// through the enum.
			if((byte)classifier == 0)
			{
				VarDescriptorEnd k;
				k = new VarDescriptorEnd();
				k.Branch = classifier;
				k.UnpackClassifiedFields( reader );
				return k;
			}
			if( classifier == VarBranch.Object )
			{
				VarDescriptorObject k;
				k = new VarDescriptorObject();
				k.Branch = classifier;
				k.UnpackClassifiedFields( reader );
				return k;
			}
			if( classifier == VarBranch.Package )
			{
				VarDescriptorPackage k;
				k = new VarDescriptorPackage();
				k.Branch = classifier;
				k.UnpackClassifiedFields( reader );
				return k;
			}
			if( classifier == VarBranch.NameBinding )
			{
				VarDescriptorNameBinding k;
				k = new VarDescriptorNameBinding();
				k.Branch = classifier;
				k.UnpackClassifiedFields( reader );
				return k;
			}
			if( classifier == VarBranch.Attribute )
			{
				VarDescriptorAttribute k;
				k = new VarDescriptorAttribute();
				k.Branch = classifier;
				k.UnpackClassifiedFields( reader );
				return k;
			}
			if( classifier == VarBranch.Action )
			{
				VarDescriptorAction k;
				k = new VarDescriptorAction();
				k.Branch = classifier;
				k.UnpackClassifiedFields( reader );
				return k;
			}
			VarDescriptorUnknown t  = new VarDescriptorUnknown();
			t.Branch = classifier;
			t.UnpackClassifiedFields( reader );
			return t;
		}

		protected abstract int GetSpecificByteLength();

		protected int GetCommonByteLength()
		{
			int num = 0;
			
			num += 1;
			
			return num;
		}

		/// <summary>
		/// The total length is the 1 branch byte plus the subclass payload, for example 1 + 2 = 3
		/// for a 16-bit leaf.
		/// </summary>
		public int GetByteLength()
		{
			return GetCommonByteLength() + GetSpecificByteLength();
		}
		
		public abstract object Clone();
	}
}
