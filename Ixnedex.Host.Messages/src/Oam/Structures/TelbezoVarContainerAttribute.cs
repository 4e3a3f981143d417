/*
 * Wraps one attribute value under a container whose branch is fixed at Attribute. Packing, length,
 * cloning and equality all delegate to that attribute. Its concrete type is chosen when unpacking
 * through TelbezoAttributeValueBase.StaticUnpack, so the packed size varies with whichever
 * attribute is held. Property setters reject null and raise PropertyChanged only on an actual
 * change.
 */
using Ixnedex.Host.MessageFramework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Class TelbezoVarContainerAttribute

    /// <summary>
    /// Encloses a var container attribute.
    /// This class is NOT thread safe in general. You must lock on SyncRoot around
    /// thread-critical operations.
    /// </summary>
    public class TelbezoVarContainerAttribute : TelbezoVarContainerBase, IEquatable<TelbezoVarContainerAttribute>
    {
        /// <summary>
        /// Never null: the constructor supplies a TelbezoAttributeValueUnknown and the setter
        /// throws on null.
        /// </summary>
        private TelbezoAttributeValueBase attribute;

        public TelbezoVarContainerAttribute()
        {
            attribute = new TelbezoAttributeValueUnknown(); /* assign default to not break INotifyPropertyChanged linking */
            
            // set the static classified fields
            base.Branch = TelbezoBranch.Attribute;
        }

        /// <summary>
        /// Chains to this() so the branch is set to Attribute before the given attribute replaces
        /// the default.
        /// </summary>
        public TelbezoVarContainerAttribute(TelbezoAttributeValueBase attribute) : this()
        {
            Attribute = attribute;
        }

        public TelbezoAttributeValueBase Attribute
        {
            get { return this.attribute; }
            set
            {
                if (value == this.Attribute) { return; }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.attribute = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Attribute"));
            }
        }

        /// <summary>
        /// Only TelbezoBranch.Attribute may be assigned, and even that is not stored. Any other
        /// branch throws.
        /// </summary>
        public override TelbezoBranch Branch
        {
            get
            {
                return (TelbezoBranch)base.Branch;
            }
            set
            {
                if (value != (TelbezoBranch)TelbezoBranch.Attribute)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Attribute");
                }
            }
        }
        
        #region IEquatable<TelbezoVarContainerAttribute> Members

        public bool Equals(TelbezoVarContainerAttribute other)
        {
            if (other == null) { return false; /* guard clause */ }
            // Attribute.Equals is a virtual call, so the comparison is decided by the concrete
            // attribute type.
            if (base.Equals(other) &&
                Attribute.Equals(other.Attribute))
            {
                return true;
            }
            return false;
        }
       
        #endregion

        #region IEquatable<TelbezoVarContainerBase> Members

        public override bool Equals(TelbezoVarContainerBase other)
        {
            if (other == null) { return false; /* guard clause */ }
            if (!typeof(TelbezoVarContainerAttribute).IsAssignableFrom(other.GetType())) { return false; }

            return this.Equals((TelbezoVarContainerAttribute)other);
        }

        #endregion
        
        #region PackableBase Overrides

        public override void Pack(BinaryWriter writer)
        {
            // The base part is written first, then the attribute's own Pack writes its bytes.
            base.Pack(writer);

            ((PackableBase)Attribute).Pack(writer);

        }

        public TelbezoVarContainerAttribute CloneSpecific()
        {
            TelbezoVarContainerAttribute clone = new TelbezoVarContainerAttribute();

            // The attribute is cloned so that the copy does not share it with this instance.
            clone.Attribute = (TelbezoAttributeValueBase)Attribute.Clone();

            return clone;
        }
        #endregion

        #region IHasByteLength

        protected override int GetSpecificByteLength()
        {
            int length = 0;
            
            // The length is taken from the attribute itself, so it changes with whichever
            // attribute type is held.
            length += ((global::Utilities.IHasByteLength)Attribute).GetByteLength();

            return length;
        }
        #endregion

        #region MessageBase Overrides
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // StaticUnpack picks and builds the concrete attribute from the stream, which can
                // replace the object previously held and raise PropertyChanged.
                Attribute = TelbezoAttributeValueBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException mue)
            {
                // Only MessageUnpackException is caught, and it is rethrown with "Attribute"
                // alongside the inner failure path. Any other exception passes through unchanged.
                throw new MessageUnpackException("Attribute", mue.FailurePath);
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
    #endregion

    #region Class TelbezoVarContainerAttributeDescriptor

    internal class TelbezoVarContainerAttributeDescriptor : StructureDescriptor<TelbezoVarContainerAttribute>
    {
        public TelbezoVarContainerAttributeDescriptor()
            : base("TelbezoVarContainerAttribute", "TELBEZO Var Container Attribute", "", Categories.Misc, null)
        { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The attribute is the only field exposed for this container.
            return new IFieldDescriptor[] {
                new TelbezoVarContainerAttribute_AttributeFieldDescriptor()
            };
        }
    }

    #region Class TelbezoVarContainerAttribute_AttributeFieldDescriptor

    internal class TelbezoVarContainerAttribute_AttributeFieldDescriptor : FieldDescriptor<TelbezoAttributeValueBase, TelbezoVarContainerAttribute>
    {
        public TelbezoVarContainerAttribute_AttributeFieldDescriptor()
            : base("Attribute", "Attribute", "")
        { }

        public override TelbezoAttributeValueBase GetValue(TelbezoVarContainerAttribute parent)
        {
            return parent.Attribute;
        }

        public override void SetValue(TelbezoVarContainerAttribute parent, TelbezoAttributeValueBase value)
        {
            // Uses the Attribute property, so a null value throws here as well.
            parent.Attribute = value;            
        }
    }
    #endregion

    #endregion
}
