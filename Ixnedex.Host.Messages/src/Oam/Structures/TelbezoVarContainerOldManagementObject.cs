/*
 * Wraps an old-style management object in a variable container whose Branch discriminator is fixed
 * to OldManagementObject. Pack writes the base container bytes and then lets the held object write
 * itself. The byte length of the container's own part is whatever that object reports, so it
 * varies with the object's type. UnpackClassifiedFields builds a new object through
 * TelbezoOldManagementObjectBase.StaticUnpack and stores it through the Object setter, which
 * rejects null.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoVarContainerOldManagementObject : TelbezoVarContainerBase, IEquatable<TelbezoVarContainerOldManagementObject>
    {
        private TelbezoOldManagementObjectBase @object;

        public TelbezoVarContainerOldManagementObject()
        {
            // Starts with an Unknown object so Object is never null before Unpack or a caller
            // replaces it.
            @object = new TelbezoOldManagementObjectUnknown();

            // Set on the base property because the Branch override below only validates and never
            // stores.
            base.Branch = TelbezoBranch.OldManagementObject;
        }

        public TelbezoVarContainerOldManagementObject(TelbezoOldManagementObjectBase @object)
            : this()
        {
            Object = @object;
        }

        #region Properties        
    
        public TelbezoOldManagementObjectBase Object
        {
            get { return @object; }
            set
            {
                if (value == Object) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                @object = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Object"));
            }
        }

        public override TelbezoBranch Branch
        {
            get { return base.Branch; }
            set
            {
                // Assigning OldManagementObject again does nothing, and any other branch throws,
                // so the container's kind can't change after construction.
                if (value != TelbezoBranch.OldManagementObject)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OldManagementObject");
                }
            }
        }
        #endregion
        #region Methods
        public bool Equals(TelbezoVarContainerOldManagementObject other)
        {
            if (other == null) { return false; }

            return (base.Equals(other) &&

                Object.Equals(other.Object));
        }

        public override bool Equals(TelbezoVarContainerBase other)
        {
            // The type check makes a container of a different branch compare unequal instead of
            // failing the cast. Otherwise the base comparison and Object.Equals decide the result.
            return (other != null) && (typeof(TelbezoVarContainerOldManagementObject).IsAssignableFrom(other.GetType())) && Equals((TelbezoVarContainerOldManagementObject)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            Object.Pack(writer);
        }

        public TelbezoVarContainerOldManagementObject CloneSpecific()
        {
            TelbezoVarContainerOldManagementObject clone = new TelbezoVarContainerOldManagementObject();

            // Object.Clone returns object, so the result is cast back to the base type, and the
            // setter throws if that clone is null.
            clone.Object = (TelbezoOldManagementObjectBase)Object.Clone();

            return clone;
        }

        protected override Int32 GetSpecificByteLength()
        {
            Int32 byteLength = 0;
    
            // Unlike the fixed-size classifier clauses, this length comes from the held object, so
            // replacing Object changes the container's size.
            byteLength += Object.GetByteLength();
            return byteLength;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // StaticUnpack chooses and reads the concrete object. The result replaces Object
                // and raises PropertyChanged when it differs.
                Object = TelbezoOldManagementObjectBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException e)
            {
                // Only MessageUnpackException is caught. It is rethrown under Object with the
                // inner FailurePath kept, so the reported path leads into the nested object. Other
                // exception types pass through unwrapped.
                throw new MessageUnpackException("Object", e.FailurePath);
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
    class TelbezoVarContainerOldManagementObjectDescriptor : StructureDescriptor<TelbezoVarContainerOldManagementObject>
    {
        public TelbezoVarContainerOldManagementObjectDescriptor()
            : base("TelbezoVarContainerOldManagementObject", "TELBEZO Var Container Old Management Object", "", Categories.Misc) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return (new IFieldDescriptor[] {  new TelbezoVarContainerOldManagementObject_ObjectFieldDescriptor()   });
        }



    }
    class TelbezoVarContainerOldManagementObject_ObjectFieldDescriptor : FieldDescriptor<TelbezoOldManagementObjectBase, TelbezoVarContainerOldManagementObject>
    {
        public TelbezoVarContainerOldManagementObject_ObjectFieldDescriptor()
            : base("Object", "Object", "") { }

        public override TelbezoOldManagementObjectBase GetValue(TelbezoVarContainerOldManagementObject parent)
        {
            return parent.Object;
        }

        public override void SetValue(TelbezoVarContainerOldManagementObject parent, TelbezoOldManagementObjectBase value)
        {
            parent.Object = value;
        }
    }
}
