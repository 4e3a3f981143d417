/*
 * Base for the Beltara variable containers. On the wire each container is a branch byte followed
 * by fields that depend on that branch. Pack writes only the branch byte, so each subclass calls
 * it first and then appends its own fields. Unpack reads the branch through UnpackCommonFields and
 * then hands the reader to the abstract UnpackClassifiedFields. StaticUnpack is the entry point
 * when the branch is not known in advance: it reads the byte, picks the subclass and lets that
 * subclass read the rest. Byte length is the one common byte plus GetSpecificByteLength.
 */
using System;
using System.IO;
using System.ComponentModel;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// BeltaraVarContainerBase
	/// </summary>
	public abstract class BeltaraVarContainerBase : PackableNotifyBase, ICustomType, IEquatable<BeltaraVarContainerBase>, ICloneable
	{
		/// <summary>
		/// Starts as End; subclasses fix their own branch in their constructors through
		/// base.Branch.
		/// </summary>
		private BeltaraBranch branch;
		
		protected abstract void UnpackClassifiedFields(BinaryReader reader);
		public abstract object Clone();
		
		#region byte length methods
		
		protected abstract int GetSpecificByteLength();
		
		#endregion
		#region constructors
		
		public BeltaraVarContainerBase()
            : base()
		{
			branch = BeltaraBranch.End;
		}

		#endregion
		
		public virtual BeltaraBranch Branch
		{
			get { return branch; }
			set
			{
				if (value == this.Branch) return;

				branch = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Branch"));
			}
		}

		public virtual bool Equals(BeltaraVarContainerBase other)
		{
			if (other == null) return false;
			// Base equality compares only the branch; subclasses override this to add a type check
			// and their own fields.
			return Branch.Equals(other.Branch);
		}

		public override void Pack(BinaryWriter writer)
		{
			writer.Write((byte)Branch);
		}

		public override void Unpack(BinaryReader reader)
		{
			UnpackCommonFields(ref reader);
			UnpackClassifiedFields(reader);
		}

		protected void UnpackCommonFields(ref BinaryReader reader)
		{
			try {
				Branch = (BeltaraBranch)reader.ReadByte();
			}
			catch (Exception) {
				// Any read failure, such as an exhausted stream, is turned into a
				// MessageUnpackException naming Branch.
				throw new MessageUnpackException("Branch");
			}
		}

		/// <summary>
		/// Chooses the concrete subclass from the branch byte; any value not listed falls back to
		/// BeltaraVarContainerUnknown, so unpacking never fails on an unrecognised branch.
		/// </summary>
		public static new BeltaraVarContainerBase StaticUnpack(BinaryReader reader)
		{
			BeltaraBranch branch = BeltaraBranch.End;
			try {
				branch = (BeltaraBranch)reader.ReadByte();
			}
			catch (Exception) {
				throw new MessageUnpackException("Branch");
			}

			if (branch == BeltaraBranch.End)
			{
				TekVarContainerEnd result = new TekVarContainerEnd();
				result.Branch = branch;
				result.UnpackClassifiedFields(reader);
				return result;
			}
			else if (branch == BeltaraBranch.NameBinding)
			{
				BeltaraVarContainerNameBinding result = new BeltaraVarContainerNameBinding();
				result.Branch = branch;
				result.UnpackClassifiedFields(reader);
				return result;
			}
			else if (branch == BeltaraBranch.Attribute)
			{
				TekVarContainerAttribute result = new TekVarContainerAttribute();
				result.Branch = branch;
				result.UnpackClassifiedFields(reader);
				return result;
			}
			else if (branch == BeltaraBranch.Action)
			{
				BeltaraVarContainerAction result = new BeltaraVarContainerAction();
				result.Branch = branch;
				result.UnpackClassifiedFields(reader);
				return result;
			}
			else
			{
				TekVarContainerUnknown result = new TekVarContainerUnknown();
				result.Branch = branch;
				result.UnpackClassifiedFields(reader);
				return result;
			}
		}
		
		#region byte length methods
		
		/// <summary>
		/// Always 1, the single branch byte that Pack writes first.
		/// </summary>
		protected int GetCommonByteLength()
		{
			int result = 0;
			result += 1;
			return result;
		}
		
		public int GetByteLength()
		{
			return GetCommonByteLength() + GetSpecificByteLength();
		}
		
		#endregion
	}
}
