/*
 * Wraps a management object in a variable container whose branch classifier is pinned to
 * ManagementObject. The contained object is polymorphic. On unpack,
 * TelbezoManagementObjectBase.StaticUnpack builds a new object of whatever concrete type it
 * chooses, and that object replaces the current one. The body length is not fixed: it is taken
 * from the contained object's own byte length. A new container starts with an unknown-object
 * placeholder, so Object is never null.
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
	public class TelbezoVarContainerManagementObject : TelbezoVarContainerBase, IEquatable<TelbezoVarContainerManagementObject>
	{
		#region Private Fields
		
		private TelbezoManagementObjectBase @object;
		#endregion

		#region Constructors

		public TelbezoVarContainerManagementObject()
		{
			// The placeholder means GetSpecificByteLength and Pack always have an object to ask.
			@object = new TelbezoManagementObjectUnknown();

			// This goes through base because the override setter below only validates.
			base.Branch = TelbezoBranch.ManagementObject;
		}

		public TelbezoVarContainerManagementObject(TelbezoManagementObjectBase @object) 
			: this()
		{
			Object = @object;
		}
		#endregion

		#region Public Properties

		public TelbezoManagementObjectBase Object
		{
			get
			{
				return @object;
			}
			set
			{
				// Replacing the object raises PropertyChanged. Null throws.
				if (value == Object) return; if (value == null) throw new ArgumentNullException(); @object = value;
			
				OnPropertyChanged(new PropertyChangedEventArgs("Object"));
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
			set
			{if(value != TelbezoBranch.ManagementObject) throw new MessageFrameworkOperationException("Classifier value cannot be changed from ManagementObject"); }
		}
		#endregion

		#region Equality

		public bool Equals(TelbezoVarContainerManagementObject other)
		{
			if (ReferenceEquals(other, null)) return false;
			// Equality falls to the contained object's Equals, so it depends on how each concrete
			// object type compares.
			return base.Equals(other) 
				&& Object.Equals(other.Object);
		}

		public override bool Equals(TelbezoVarContainerBase other)
		{
			return other != null
				&& typeof (TelbezoVarContainerManagementObject).IsAssignableFrom(other.GetType())
				&& Equals((TelbezoVarContainerManagementObject)other);
		}
		#endregion

		#region Pack and Unpack

		public override void Pack(BinaryWriter writer)
		{
			// The base header goes first, then the object's own bytes through its PackableBase
			// Pack.
			base.Pack(writer);
			((PackableBase)Object).Pack(writer);
		}

		public TelbezoVarContainerManagementObject CloneSpecific()
		{
			TelbezoVarContainerManagementObject retVal = new TelbezoVarContainerManagementObject();
			// Clone returns object, so a cast back to the base type is needed. The new container
			// gets its own copy of the object.
			retVal.Object = (TelbezoManagementObjectBase)Object.Clone();
			return retVal;
		}

		protected override int GetSpecificByteLength()
		{
			int totalSize = 0;
			// The length varies with the concrete object. The cast throws InvalidCastException if
			// the object does not implement IHasByteLength.
			totalSize += ((IHasByteLength)Object).GetByteLength();
			return totalSize;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
			// A new object is created rather than filling the current one, so the concrete type
			// can change across an unpack.
			Object = TelbezoManagementObjectBase.StaticUnpack(reader);
			}
			catch(MessageUnpackException mex)
			{
				// Only MessageUnpackException is rewrapped, with Object put in front of its path.
				// Other exceptions propagate unchanged.
				throw new MessageUnpackException("Object", mex.FailurePath);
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

	internal class TelbezoVarContainerManagementObjectDescriptor : StructureDescriptor<TelbezoVarContainerManagementObject>
	{
		public TelbezoVarContainerManagementObjectDescriptor() 
			: base("TelbezoVarContainerManagementObject", "TELBEZO Var Container Management Object", "", Categories.Misc, null)
		{
		}
		public override IEnumerable<IFieldDescriptor> GetFields() { return new IFieldDescriptor[] {
			new TelbezoVarContainerManagementObject_ObjectFieldDescriptor(), 
		}; }
	}
		
	internal class TelbezoVarContainerManagementObject_ObjectFieldDescriptor : FieldDescriptor<TelbezoManagementObjectBase, TelbezoVarContainerManagementObject>
	{
		public TelbezoVarContainerManagementObject_ObjectFieldDescriptor() : base("Object", "Object", "") { }
		
		public override TelbezoManagementObjectBase GetValue(TelbezoVarContainerManagementObject parent)
		{
			return parent.Object;
		}
		
		public override void SetValue(TelbezoVarContainerManagementObject parent, TelbezoManagementObjectBase value)
		{
			parent.Object = value;
		}
	}
}
