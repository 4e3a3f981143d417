using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// TELBEZO Variable Container Ext Attribute
    /// </summary>
    public class TelbezoVarContainerExtAttribute : TelbezoVarContainerBase, IEquatable<TelbezoVarContainerExtAttribute>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TelbezoVarContainerExtAttribute()
        {
            // A placeholder attribute is created so Attribute is never null, and the Equals, Pack
            // and length code relies on that.
            attribute = new TelbezoExtAttributeValueUnknown();
            base.Branch = TelbezoBranch.ExtAttribute;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="attribute">Attribute</param>
        public TelbezoVarContainerExtAttribute(TelbezoExtAttributeValueBase attribute) : this()
        {
            Attribute = attribute;
        }

        private TelbezoExtAttributeValueBase attribute;
        /// <summary>
        /// Attribute field
        /// </summary>
        public TelbezoExtAttributeValueBase Attribute 
        {
            get { return attribute; }
            set
            {
                // Assigning the same reference is ignored before the null check, so the current
                // value is kept without an event.
                if (value == Attribute)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                attribute = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Attribute"));
            }
        }

        /// <summary>
        /// Branch
        /// </summary>
        public override TelbezoBranch Branch 
        { 
            get 
            { 
                return base.Branch;
            } 
            set 
            {
                // The branch is fixed for this type; assigning ExtAttribute does nothing, and any
                // other value throws.
                if (value != TelbezoBranch.ExtAttribute)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from ExtAttribute");
                }
            }
        }

        #region IEquatable<TelbezoVarContainerExtAttribute> Members

        /// <summary>
        /// Equals function
        /// </summary>
        /// <param name="other">Other object to compare</param>
        /// <returns>True if the othe object is of the same class and all public fields are Equal, false otherwise</returns>
        public bool Equals(TelbezoVarContainerExtAttribute other)
        {
            if (other == null)
            {
                return false;
            }
            // The base comparison checks the branch, then the attributes are compared through
            // their own Equals.
            return
                base.Equals(other) &&
                Attribute.Equals(other.Attribute);
        }

        #endregion

        #region TelbezoVarContainerBase Members

        /// <summary>
        /// Equals function
        /// </summary>
        /// <param name="other">Other object to compare</param>
        /// <returns>True if the othe object is of the same class and all public fields are Equal, false otherwise</returns>
        public override bool Equals(TelbezoVarContainerBase other)
        {
            // Containers of any other type never compare equal, even when their branch bytes are
            // the same.
            return other != null && typeof(TelbezoVarContainerExtAttribute).IsAssignableFrom(other.GetType()) && Equals((TelbezoVarContainerExtAttribute)other);
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs the object into a binary stream
        /// </summary>
        /// <param name="writer">Writer to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            // The attribute bytes follow the branch byte directly, with no length prefix written
            // here.
            Attribute.Pack(writer);
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Clones this
        /// </summary>
        /// <returns>Copy of this</returns>
        public TelbezoVarContainerExtAttribute CloneSpecific()
        {
            // The new instance sets its own branch, so only the attribute needs copying, and it is
            // deep-cloned.
            TelbezoVarContainerExtAttribute retStruct = new TelbezoVarContainerExtAttribute();
            retStruct.Attribute = (TelbezoExtAttributeValueBase)Attribute.Clone();

            return retStruct;
        }

        /// <summary>
        /// Gets the byte length
        /// </summary>
        /// <returns>Length in bytes</returns>
        protected override int GetSpecificByteLength()
        {
            int retLength = 0;

            // The payload length is exactly the attribute's own byte length.
            retLength += Attribute.GetByteLength();

            return retLength;
        }

        #endregion

        #region TelbezoVarContainerBase Members

        /// <summary>
        /// Unpacks the information from the reader
        /// </summary>
        /// <param name="reader">Reader</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // The attribute's concrete type is chosen by its own static unpacker from the
                // bytes that follow.
                Attribute = TelbezoExtAttributeValueBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException e)
            {
                // The failure path is prefixed with "Attribute" so nested failures show their
                // location.
                throw new MessageUnpackException("Attribute", e.FailurePath);
            }
        } 
        #endregion 
        #region ICloneable Members

        /// <summary>
        /// Clones this
        /// </summary>
        /// <returns>Copy of this</returns>
        public override object Clone()
        {
            return CloneSpecific();
        } 
        #endregion
    }

    /// <summary>
    /// Describes the ExtAttribute container for display and editing, exposing only the Attribute
    /// field.
    /// </summary>
    internal class TelbezoVarContainerExtAttributeDescriptor : StructureDescriptor<TelbezoVarContainerExtAttribute>
    {
        public TelbezoVarContainerExtAttributeDescriptor()
            : base("TelbezoVarContainerExtAttribute", @"TELBEZO Var Container Ext Attribute", "", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TelbezoVarContainerExtAttribute_AttributeFieldDescriptor()
            };
        }
    }

    internal class TelbezoVarContainerExtAttribute_AttributeFieldDescriptor : FieldDescriptor<TelbezoExtAttributeValueBase, TelbezoVarContainerExtAttribute>
    {
        public TelbezoVarContainerExtAttribute_AttributeFieldDescriptor()
            : base("Attribute", @"Attribute", "")
        {
        }

        public override TelbezoExtAttributeValueBase GetValue(TelbezoVarContainerExtAttribute parent)
        {
            return parent.Attribute;
        }

        public override void SetValue(TelbezoVarContainerExtAttribute parent, TelbezoExtAttributeValueBase value)
        {
            parent.Attribute = value;
        }
    }
}
