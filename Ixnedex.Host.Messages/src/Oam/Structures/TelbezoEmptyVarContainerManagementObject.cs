using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Represent a TELBEZO Empty VarContainer Management Object
    /// </summary>
    public class TelbezoEmptyVarContainerManagementObject : TelbezoEmptyVarContainerBase, IEquatable<TelbezoEmptyVarContainerManagementObject>
    {
        /// <summary>
        /// Never null: the constructor sets a placeholder and the setter rejects null, so Pack,
        /// Equals and the length code can dereference it without checks.
        /// </summary>
        private TelbezoManagementObjectBase @object;

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoEmptyVarContainerManagementObject" /> class.
        /// </summary>
        public TelbezoEmptyVarContainerManagementObject()
            : base()
        {
            // Placeholder so the field is never null before a real object is assigned or unpacked.
            @object = new TelbezoManagementObjectUnknown();
            // Assigned through base because this class's Branch setter only validates and never
            // stores.
            base.Branch = TelbezoBranch.ManagementObject;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoEmptyVarContainerManagementObject"/> class.
        /// </summary>
        /// <param name="object">The object field value.</param>
        public TelbezoEmptyVarContainerManagementObject(TelbezoManagementObjectBase @object)
            : this()
        {
            Object = @object;
        }

        /// <summary>
        /// Get or set the Object field.
        /// </summary>
        public TelbezoManagementObjectBase Object
        {
            get { return @object; }
            set
            {
                // Reference comparison: assigning the same instance raises no change notification;
                // an equal but distinct object still replaces it.
                if (value == Object)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                @object = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Object"));
            }
        }

        /// <summary>
        /// Gets or sets the Branch field.
        /// </summary>
        public override TelbezoBranch Branch
        {
            // The setter below only validates, so the branch stays ManagementObject for the
            // object's lifetime; any other value throws.
            get { return base.Branch; }
            set
            {
                if (value != TelbezoBranch.ManagementObject)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from ManagementObject");
                }
            }
        }


        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <returns>
        /// true if the current object is equal to the other parameter; otherwise, false.
        /// </returns>
        /// <param name="other">An object to compare with this object.
        /// </param>
        public bool Equals(TelbezoEmptyVarContainerManagementObject other)
        {
            if (other == null)
            {
                return false;
            }
            // Object is never null here, so it is dereferenced without a check.
            return (base.Equals(other) && Object.Equals(other.Object));
        }

        /// <summary>
        /// Indicates whether the current object is equal to another same type object.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// </returns>
        public override bool Equals(TelbezoEmptyVarContainerBase other)
        {
            //Check for null and compare run-time types.
            return ((other != null) &&
                (typeof(TelbezoEmptyVarContainerManagementObject).IsAssignableFrom(other.GetType())) &&
                Equals((TelbezoEmptyVarContainerManagementObject)other));
        }

        /// <summary>
        /// Writes the structure to a binary stream.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The base fields are written first, then the object; UnpackClassifiedFields reads
            // them back in the same order.
            base.Pack(writer);

            Object.Pack(writer);
            
        }

        /// <summary>
        /// Typed version of clone.
        /// </summary>
        /// <returns>A deep copy of the object on which this method is called.</returns>
        public new TelbezoEmptyVarContainerManagementObject CloneSpecific()
        {
            var copy = new TelbezoEmptyVarContainerManagementObject();

            // Deep copy: the clone gets its own object, so changing one does not affect the other.
            copy.Object = (TelbezoManagementObjectBase)Object.Clone();
            

            return copy;
        }

        /// <summary>
        /// Returns the length of the given classifier specific fields.
        /// </summary>
        /// <returns>The number of bytes required to pack the classifier specific fields.</returns>
        protected override int GetSpecificByteLength()
        {
            int length = 0;

            // The length is whatever the contained object reports, so it tracks the actual
            // subtype.
            length += ((IHasByteLength)Object).GetByteLength();
            
            return length;
        }

        /// <summary>
        /// Unpacks the classifier specific portion of the structure from binary data read by the given reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            

            try
            {
                // StaticUnpack picks the concrete object type from the wire data rather than
                // reusing the current instance.
                Object = TelbezoManagementObjectBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException e)
            {
                // Rethrown with "Object" so the failure path names this field.
                throw new MessageUnpackException("Object", e.FailurePath);
            }
            
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    /// <summary>
    /// Describes this structure and its single Object field to generic tooling.
    /// </summary>
    internal class TelbezoEmptyVarContainerManagementObjectDescriptor : StructureDescriptor<TelbezoEmptyVarContainerManagementObject>
    {
        public TelbezoEmptyVarContainerManagementObjectDescriptor()
            :
                base("TelbezoEmptyVarContainerManagementObject", "TELBEZO Empty Var Container Management Object", "", Categories.Misc, null)
        {
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TelbezoEmptyVarContainerManagementObject_ObjectFieldDescriptor(),
            };
        }
    }

    internal class TelbezoEmptyVarContainerManagementObject_ObjectFieldDescriptor : FieldDescriptor<TelbezoManagementObjectBase, TelbezoEmptyVarContainerManagementObject>
    {
        public TelbezoEmptyVarContainerManagementObject_ObjectFieldDescriptor()
            :
                base("Object", "Object", "")
        {
        }

        public override TelbezoManagementObjectBase GetValue(TelbezoEmptyVarContainerManagementObject parent)
        {
            return parent.Object;
        }

        public override void SetValue(TelbezoEmptyVarContainerManagementObject parent, TelbezoManagementObjectBase value)
        {
            parent.Object = value;
        }
    }
}
