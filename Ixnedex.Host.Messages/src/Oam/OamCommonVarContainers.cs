using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam
{
    namespace Structures
    {
        #region VarDescriptorObject

        /// <summary>
        /// Represents a variable request or response OAM TLV
        /// </summary>
        public class VarDescriptorObject : VarDescriptorBase, IEquatable<VarDescriptorObject>
        {
            /// <summary>
            /// The Object branch keeps a 16-bit leaf that is always packed after the base fields.
            /// </summary>
            private VarLeafObject leaf;

            #region Constructors

            public VarDescriptorObject()
                :base()
            {
                // Starts at leaf 0 and fixes the branch to Object; Branch is set on the base
                // because this class's setter only checks.
                this.leaf = (VarLeafObject)0;
                base.Branch = VarBranch.Object;
            }

            public VarDescriptorObject(VarLeafObject leaf)
                :this()
            {
                this.Leaf = leaf;
            }
        #endregion
            #region Properties
        
            /// <summary>
            /// Gets or sets the value of the <c>Leaf</c> property.
            /// </summary>
            /// <value>VarLeafObject</value>
            /// <remarks>Object managed variable LEAF</remarks>
            public VarLeafObject Leaf
            {
                get { return leaf; }
                set
                {
                    // Setting an equal value returns early so no PropertyChanged event fires.
                    if (value.Equals(this.Leaf))
                        return;
        
                    this.leaf = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
                }
            }

            /// <summary>
            /// Specifies the <see cref="VarBranch"/> type of this structure
            /// </summary>
            /// <value>Always returns 'VarBranch.Object'</value>
            /// <remarks>You cannot set this value, attempting to modify it will result in an exception being thrown. The value must always be 'VarBranch.Object'. This value is not packed when sent</remarks>
            public override VarBranch Branch
            {
                get{ return base.Branch; }
                // The setter only checks: it throws on any branch other than Object and stores
                // nothing.
                set
                {
                    if (value != VarBranch.Object)
                        throw new MessageFrameworkOperationException("Classifier value cannot be changed from Object");
                }
            }
        #endregion
            #region Equality Functions

            public bool Equals(VarDescriptorObject other)
            {
                if (ReferenceEquals(other, null)) return false;
                return base.Equals(other)
                    && this.Leaf.Equals(other.Leaf);
            }

        public override bool Equals(VarDescriptorBase other)
        {
            // Any other VarDescriptorBase, or null, compares as unequal rather than throwing on
            // the cast.
            if (ReferenceEquals(other, null) || !typeof(VarDescriptorObject).IsAssignableFrom(other.GetType())) return false;
            return this.Equals((VarDescriptorObject)other);
        }
        #endregion

            #region Pack Functions

            public override void Pack(BinaryWriter writer)
            {
                base.Pack(writer);

                // The leaf goes out as 2 bytes, the same width GetSpecificByteLength reports and
                // Unpack reads.
                writer.Write((UInt16)this.Leaf);
            }
            #endregion
            #region Cloning Functions

            /// <summary>
            /// Creates a shallow copy of the current instance.
            /// </summary>
            /// <returns>A <see cref="VarDescriptorObject"/> instance with the same values as the current instance.</returns>
            public VarDescriptorObject CloneSpecific()
            {
                // The new instance already has branch Object from its constructor, so only Leaf
                // needs copying.
                VarDescriptorObject copy = new VarDescriptorObject();
                copy.Leaf = this.Leaf;

                return copy;
            }
            #endregion
            #region Length Functions

            /// <summary>
            /// Gets the number of bytes that packing this particular instance will produce.
            /// </summary>
            /// <returns>The length that this instance would take when packed</returns>
            protected override Int32 GetSpecificByteLength()
            {
                // Always 2 bytes for the UInt16 leaf, whatever its value.
                int length = 0;
                    length += 2;
                return length;
            }
            #endregion

            #region Unpack Functions

            protected override void UnpackClassifiedFields(BinaryReader reader)
            {
                try
                {
                    Leaf = (VarLeafObject)reader.ReadUInt16();
                }
                catch (Exception)
                {
                    // A short or unreadable stream is reported as a failure at field "Leaf" and
                    // the original exception is dropped.
                    throw new MessageUnpackException("Leaf");
                }
            }
            #endregion

            #region ICloneable Members

            /// <summary>
            /// Creates a shallow copy of the current instance.
            /// </summary>
            /// <returns>A <see cref="VarDescriptorObject"/> instance with the same values as the current instance.</returns>
            public override object Clone()
            {
                return CloneSpecific();
            }
            #endregion
        }
        #endregion

        #region VarDescriptorObject Descriptor
        
        /// <summary>
        /// Descriptor for the message structure <see cref="VarDescriptorObject"/>
        /// </summary>
        internal class VarDescriptorObjectDescriptor : StructureDescriptor<VarDescriptorObject>
        {
            public VarDescriptorObjectDescriptor()
                : base(
                    "VarDescriptorObject",  "Var Descriptor Object", "",
                    Categories.Misc)
            {
            }
        
            public override IEnumerable<IFieldDescriptor> GetFields()
            {
                return new IFieldDescriptor[]
                {
                    new VarDescriptorObject_LeafFieldDescriptor(),
                };
        
            }
        
           
        }
        #endregion
        #region VarDescriptorObject_Leaf Field Descriptor

        /// <summary>
        /// Descriptor for the message structure field <c>VarDescriptorObject.Leaf</c>
        /// </summary>
        internal class VarDescriptorObject_LeafFieldDescriptor : FieldDescriptor<VarLeafObject, VarDescriptorObject>
        {
            public VarDescriptorObject_LeafFieldDescriptor()
                : base(
                    "Leaf", "Leaf", "")
            { }
        
            public override VarLeafObject GetValue(VarDescriptorObject parent)
            {
                return parent.Leaf;
            }

            public override void SetValue(VarDescriptorObject parent, VarLeafObject value)
            {
                parent.Leaf = (VarLeafObject)value;
            }

        }
        #endregion

        #region TekVarDescriptorNameBinding

        /// <summary>
        /// Represents a variable request or response OAM TLV
        /// </summary>
        public class TekVarDescriptorNameBinding : TekVarDescriptorBase, IEquatable<TekVarDescriptorNameBinding>
        {
            /// <summary>
            /// Holds the nested object context; never null, starting as an unknown context.
            /// </summary>
            private TekObjectContextBase objectContext;

            #region Constructors

            public TekVarDescriptorNameBinding()
                :base()
            {
                // The unknown context is a placeholder so packing and length calls never meet null
                // before a real context is set.
                this.objectContext = new TekObjectContextUnknown();
                base.Branch = TekBranch.NameBinding;
            }

            public TekVarDescriptorNameBinding(TekObjectContextBase objectContext)
                :this()
            {
                this.ObjectContext = objectContext;
            }
        #endregion
            #region Properties
        
            /// <summary>
            /// Gets or sets the value of the <c>ObjectContext</c> property.
            /// </summary>
            /// <value>TekObjectContextBase</value>
            /// <remarks>Managed variable LEAF</remarks>
            public TekObjectContextBase ObjectContext
            {
                get { return objectContext; }
                set
                {
                    // This compares references with ==, so assigning the same object does nothing,
                    // while an equal but distinct object is stored and raises the event.
                    if (value == this.ObjectContext)
                        return;
                    // Null is rejected because Pack, GetSpecificByteLength and Equals all
                    // dereference the context.
                    if (ReferenceEquals(value, null))
                        throw new ArgumentNullException();
        
                    this.objectContext = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("ObjectContext"));
                }
            }

            /// <summary>
            /// Specifies the <see cref="TekBranch"/> type of this structure
            /// </summary>
            /// <value>Always returns 'TekBranch.NameBinding'</value>
            /// <remarks>You cannot set this value, attempting to modify it will result in an exception being thrown. The value must always be 'TekBranch.NameBinding'. This value is not packed when sent</remarks>
            public override TekBranch Branch
            {
                get{ return base.Branch; }
                set
                {
                    if (value != TekBranch.NameBinding)
                        throw new MessageFrameworkOperationException("Classifier value cannot be changed from NameBinding");
                }
            }
        #endregion
            #region Equality Functions

            public bool Equals(TekVarDescriptorNameBinding other)
            {
                if (ReferenceEquals(other, null)) return false;
                return base.Equals(other)
                    && this.ObjectContext.Equals(other.ObjectContext);
            }

        public override bool Equals(TekVarDescriptorBase other)
        {
            // Other TekVarDescriptorBase types, or null, compare as unequal.
            if (ReferenceEquals(other, null) || !typeof(TekVarDescriptorNameBinding).IsAssignableFrom(other.GetType())) return false;
            return this.Equals((TekVarDescriptorNameBinding)other);
        }
        #endregion

            #region Pack Functions

            public override void Pack(BinaryWriter writer)
            {
                base.Pack(writer);

                // The context packs itself, so this structure's length depends on the context's
                // own length.
                ObjectContext.Pack(writer);
            }
            #endregion
            #region Cloning Functions

            /// <summary>
            /// Creates a shallow copy of the current instance.
            /// </summary>
            /// <returns>A <see cref="TekVarDescriptorNameBinding"/> instance with the same values as the current instance.</returns>
            public TekVarDescriptorNameBinding CloneSpecific()
            {
                TekVarDescriptorNameBinding copy = new TekVarDescriptorNameBinding();
                // The context is cloned too, so the copy never shares it with the original.
                copy.ObjectContext = (TekObjectContextBase)this.ObjectContext.Clone();

                return copy;
            }
            #endregion
            #region Length Functions

            /// <summary>
            /// Gets the number of bytes that packing this particular instance will produce.
            /// </summary>
            /// <returns>The length that this instance would take when packed</returns>
            protected override Int32 GetSpecificByteLength()
            {
                int length = 0;
                    length += ObjectContext.GetByteLength();
                return length;
            }
            #endregion

            #region Unpack Functions

            protected override void UnpackClassifiedFields(BinaryReader reader)
            {
                try
                {
                    // StaticUnpack picks the concrete context type from the stream, so the
                    // property may come back as any subclass.
                    ObjectContext = TekObjectContextBase.StaticUnpack(reader);
                }
                catch (MessageUnpackException mue)
                {
                    // Prefixes "ObjectContext" to the inner failure path so the error shows where
                    // in the nesting decoding failed.
                    throw new MessageUnpackException("ObjectContext", mue.FailurePath);
                }
            }
            #endregion

            #region ICloneable Members

            /// <summary>
            /// Creates a shallow copy of the current instance.
            /// </summary>
            /// <returns>A <see cref="TekVarDescriptorNameBinding"/> instance with the same values as the current instance.</returns>
            public override object Clone()
            {
                return CloneSpecific();
            }
            #endregion
        }
        #endregion

        #region TekVarDescriptorNameBinding Descriptor
        
        /// <summary>
        /// Descriptor for the message structure <see cref="TekVarDescriptorNameBinding"/>
        /// </summary>
        internal class TekVarDescriptorNameBindingDescriptor : StructureDescriptor<TekVarDescriptorNameBinding>
        {
            public TekVarDescriptorNameBindingDescriptor()
                : base(
                    "TekVarDescriptorNameBinding",  "Tek Var Descriptor Name Binding", "",
                    Categories.Misc)
            {
            }
        
            public override IEnumerable<IFieldDescriptor> GetFields()
            {
                return new IFieldDescriptor[]
                {
                    new TekVarDescriptorNameBinding_ObjectContextFieldDescriptor(),
                };
        
            }
        
           
        }
        #endregion
        #region TekVarDescriptorNameBinding_ObjectContext Field Descriptor

        /// <summary>
        /// Descriptor for the message structure field <c>TekVarDescriptorNameBinding.ObjectContext</c>
        /// </summary>
        internal class TekVarDescriptorNameBinding_ObjectContextFieldDescriptor : FieldDescriptor<TekObjectContextBase, TekVarDescriptorNameBinding>
        {
            public TekVarDescriptorNameBinding_ObjectContextFieldDescriptor()
                : base(
                    "ObjectContext", "Object Context", "")
            { }
        
            public override TekObjectContextBase GetValue(TekVarDescriptorNameBinding parent)
            {
                return parent.ObjectContext;
            }

            public override void SetValue(TekVarDescriptorNameBinding parent, TekObjectContextBase value)
            {
                parent.ObjectContext = (TekObjectContextBase)value;
            }

        }
        #endregion

        #region TekVarContainerBase Descriptor
        
        /// <summary>
        /// Descriptor for the message structure <see cref="TekVarContainerBase"/>
        /// </summary>
        internal class TekVarContainerBaseDescriptor : ClassifiedStructureDescriptor<TekVarContainerBase,TekBranch>
        {
            /// <summary>
            /// Classified by TekBranch: the Branch field picks which container subclass is decoded.
            /// </summary>
            public TekVarContainerBaseDescriptor()
                : base(
                    "TekVarContainerBase",  "Tek Var Container Base", "",
                    Categories.Misc,
                    null,
                    new TekVarContainerBase_BranchFieldDescriptor()
                    )
            {
            }
        
            public override IEnumerable<IFieldDescriptor> GetCommonFields()
            {
                return new IFieldDescriptor[]
                {
                    new TekVarContainerBase_BranchFieldDescriptor()
                    
                };
            }
        
            public override IEnumerable<SubStructureDescriptor<TekBranch>> GetSubStructures()
            {
                // The entry with no branch value (the unknown type) catches branches not listed;
                // 0, 6, 7 and 9 map to the End, NameBinding, Attribute and Action containers.
                return new[]
                {
                    new SubStructureDescriptor<TekBranch>(typeof(TekVarContainerUnknown)),
                    new SubStructureDescriptor<TekBranch>(typeof(TekVarContainerEnd),
                                                                (TekBranch)(byte)0),
                    new SubStructureDescriptor<TekBranch>(typeof(BeltaraVarContainerNameBinding),
                                                                (TekBranch)(byte)6),
                    new SubStructureDescriptor<TekBranch>(typeof(TekVarContainerAttribute),
                                                                (TekBranch)(byte)7),
                    new SubStructureDescriptor<TekBranch>(typeof(BeltaraVarContainerAction),
                                                                (TekBranch)(byte)9),
                };
            }
        
        }
        #endregion
        #region TekVarContainerBase_Branch Field Descriptor

        /// <summary>
        /// Descriptor for the message structure field <c>TekVarContainerBase.Branch</c>
        /// </summary>
        internal class TekVarContainerBase_BranchFieldDescriptor : FieldDescriptor<TekBranch, TekVarContainerBase>
        {
            public TekVarContainerBase_BranchFieldDescriptor()
                : base(
                    "Branch", "Branch", "")
            { }
        
            public override TekBranch GetValue(TekVarContainerBase parent)
            {
                return parent.Branch;
            }

            public override void SetValue(TekVarContainerBase parent, TekBranch value)
            {
                // Assigning a branch that differs from the concrete container throws, because each
                // subclass's setter only accepts its own branch.
                parent.Branch = value;
            }

        }
        #endregion

        #region TekVarContainerAttribute

        /// <summary>
        /// Represents a variable request or response OAM TLV
        /// </summary>
        public class TekVarContainerAttribute : TekVarContainerBase, IEquatable<TekVarContainerAttribute>
        {
            private TekAttributeValueBase attribute;

            #region Constructors

            public TekVarContainerAttribute()
                :base()
            {
                // An unknown attribute stands in until one is set, so the field is never null.
                this.attribute = new BeltaraAttributeValueUnknown();
                base.Branch = TekBranch.Attribute;
            }

            public TekVarContainerAttribute(TekAttributeValueBase attribute)
                :this()
            {
                this.Attribute = attribute;
            }
        #endregion
            #region Properties
        
            /// <summary>
            /// Gets or sets the value of the <c>Attribute</c> property.
            /// </summary>
            /// <value>TekAttributeValueBase</value>
            /// <remarks>Managed variable LEAF</remarks>
            public TekAttributeValueBase Attribute
            {
                get { return attribute; }
                set
                {
                    // Reference comparison only: the same instance does nothing, a distinct equal
                    // one is replaced and raises the event.
                    if (value == this.Attribute)
                        return;
                    if (ReferenceEquals(value, null))
                        throw new ArgumentNullException();
        
                    this.attribute = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Attribute"));
                }
            }

            /// <summary>
            /// Specifies the <see cref="TekBranch"/> type of this structure
            /// </summary>
            /// <value>Always returns 'TekBranch.Attribute'</value>
            /// <remarks>You cannot set this value, attempting to modify it will result in an exception being thrown. The value must always be 'TekBranch.Attribute'. This value is not packed when sent</remarks>
            public override TekBranch Branch
            {
                get{ return base.Branch; }
                set
                {
                    if (value != TekBranch.Attribute)
                        throw new MessageFrameworkOperationException("Classifier value cannot be changed from Attribute");
                }
            }
        #endregion
            #region Equality Functions

            public bool Equals(TekVarContainerAttribute other)
            {
                if (ReferenceEquals(other, null)) return false;
                return base.Equals(other)
                    && this.Attribute.Equals(other.Attribute);
            }

        public override bool Equals(TekVarContainerBase other)
        {
            // Other container types, or null, compare as unequal.
            if (ReferenceEquals(other, null) || !typeof(TekVarContainerAttribute).IsAssignableFrom(other.GetType())) return false;
            return this.Equals((TekVarContainerAttribute)other);
        }
        #endregion

            #region Pack Functions

            public override void Pack(BinaryWriter writer)
            {
                base.Pack(writer);

                // The attribute writes its own leaf and value after the container's base fields.
                Attribute.Pack(writer);
            }
            #endregion
            #region Cloning Functions

            /// <summary>
            /// Creates a shallow copy of the current instance.
            /// </summary>
            /// <returns>A <see cref="TekVarContainerAttribute"/> instance with the same values as the current instance.</returns>
            public TekVarContainerAttribute CloneSpecific()
            {
                TekVarContainerAttribute copy = new TekVarContainerAttribute();
                copy.Attribute = (TekAttributeValueBase)this.Attribute.Clone();

                return copy;
            }
            #endregion
            #region Length Functions

            /// <summary>
            /// Gets the number of bytes that packing this particular instance will produce.
            /// </summary>
            /// <returns>The length that this instance would take when packed</returns>
            protected override Int32 GetSpecificByteLength()
            {
                int length = 0;
                    length += Attribute.GetByteLength();
                return length;
            }
            #endregion

            #region Unpack Functions

            protected override void UnpackClassifiedFields(BinaryReader reader)
            {
                try
                {
                    // The concrete attribute class comes from the stream, so a TxFrame256To511 or
                    // an unknown value may be returned.
                    Attribute = TekAttributeValueBase.StaticUnpack(reader);
                }
                catch (MessageUnpackException mue)
                {
                    throw new MessageUnpackException("Attribute", mue.FailurePath);
                }
            }
            #endregion

            #region ICloneable Members

            /// <summary>
            /// Creates a shallow copy of the current instance.
            /// </summary>
            /// <returns>A <see cref="TekVarContainerAttribute"/> instance with the same values as the current instance.</returns>
            public override object Clone()
            {
                return CloneSpecific();
            }
            #endregion
        }
        #endregion

        #region TekVarContainerAttribute Descriptor
        
        /// <summary>
        /// Descriptor for the message structure <see cref="TekVarContainerAttribute"/>
        /// </summary>
        internal class TekVarContainerAttributeDescriptor : StructureDescriptor<TekVarContainerAttribute>
        {
            public TekVarContainerAttributeDescriptor()
                : base(
                    "TekVarContainerAttribute",  "Tek Var Container Attribute", "",
                    Categories.Misc)
            {
            }
        
            public override IEnumerable<IFieldDescriptor> GetFields()
            {
                return new IFieldDescriptor[]
                {
                    new TekVarContainerAttribute_AttributeFieldDescriptor(),
                };
        
            }
        
           
        }
        #endregion
        #region TekVarContainerAttribute_Attribute Field Descriptor

        /// <summary>
        /// Descriptor for the message structure field <c>TekVarContainerAttribute.Attribute</c>
        /// </summary>
        internal class TekVarContainerAttribute_AttributeFieldDescriptor : FieldDescriptor<TekAttributeValueBase, TekVarContainerAttribute>
        {
            public TekVarContainerAttribute_AttributeFieldDescriptor()
                : base(
                    "Attribute", "Attribute", "")
            { }
        
            public override TekAttributeValueBase GetValue(TekVarContainerAttribute parent)
            {
                return parent.Attribute;
            }

            public override void SetValue(TekVarContainerAttribute parent, TekAttributeValueBase value)
            {
                parent.Attribute = (TekAttributeValueBase)value;
            }

        }
        #endregion

        #region TekLearnTableMode Descriptor
        
        /// <summary>
        /// Descriptor for the enumeration <see cref="TekLearnTableMode"/>
        /// </summary>
        internal class TekLearnTableModeDescriptor : EnumDescriptor<TekLearnTableMode, byte>
        {
            public TekLearnTableModeDescriptor()
                : base(
                    "TekLearnTableMode",
                    "Tek Learn Table Mode", "",
                    Categories.Misc,
                    false
                    )
            {
            }

            public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
            {
                // Overflow is 0 and Overwrite 1; the final `false` passed to the base marks this
                // as a plain enum, not flags.
                return new[]
                    {
                        new EnumEntryDescriptor<byte>("Overflow", "Overflow", "",
                                                                (byte)0),
                        new EnumEntryDescriptor<byte>("Overwrite",
                                                                "Overwrite", "", (byte)1),
                    };
            }
        }
        #endregion

        #region TekAttributeValueTxFrame256To511

        /// <summary>
        /// Represents a variable request or response OAM TLV
        /// </summary>
        public class TekAttributeValueTxFrame256To511 : TekAttributeValueBase, IEquatable<TekAttributeValueTxFrame256To511>
        {
            private UInt64 value;

            #region Constructors

            public TekAttributeValueTxFrame256To511()
                :base()
            {
                // The counter starts at 0 and the leaf is fixed to TxFrame256To511 on the base.
                this.value = 0u;
                base.Leaf = TekLeafAttribute.TxFrame256To511;
            }

            public TekAttributeValueTxFrame256To511(UInt64 value)
                :this()
            {
                this.Value = value;
            }
        #endregion
            #region Properties
        
            /// <summary>
            /// Gets or sets the value of the <c>Value</c> property.
            /// </summary>
            /// <value>UInt64</value>
            /// <remarks>Attribute value LEAF</remarks>
            public UInt64 Value
            {
                get { return value; }
                set
                {
                    if (value == this.Value)
                        return;
        
                    this.value = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Value"));
                }
            }


            /// <summary>
            /// Gets a value indicating whether the <c>Value</c> property has a value.
            /// </summary>
            /// <value>true if the <c>Value</c> property has a value; otherwise, false.</value>
            /// <remarks>Attribute value LEAF</remarks>
            public bool HasValue
            {
                // A width of 128 or more, as set by the base, means there is no value: nothing is
                // packed or read, and the length is 0 rather than 8.
                get { if (this.widthCache >= 128) return false; return true; }
            }

            /// <summary>
            /// Specifies the <see cref="TekLeafAttribute"/> type of this structure
            /// </summary>
            /// <value>Always returns 'TekLeafAttribute.TxFrame256To511'</value>
            /// <remarks>You cannot set this value, attempting to modify it will result in an exception being thrown. The value must always be 'TekLeafAttribute.TxFrame256To511'</remarks>
            public override TekLeafAttribute Leaf
            {
                get{ return base.Leaf; }
                set
                {
                    if (value != TekLeafAttribute.TxFrame256To511)
                        throw new MessageFrameworkOperationException("Classifier value cannot be changed from TxFrame256To511");
                }
            }
        #endregion
            #region Equality Functions

            public bool Equals(TekAttributeValueTxFrame256To511 other)
            {
                if (ReferenceEquals(other, null)) return false;
                
                bool equal = true;

                // Two instances are equal only if the base, Value and HasValue all match, so a
                // zero counter with no value differs from one carrying 0.
                if (base.Equals(other))
                {
                    if (this.Value.Equals(other.Value))
                    {
                        equal = (this.HasValue == other.HasValue);
                    }
                    else
                        equal = false;
                }
                else
                    equal = false;

                return equal;
            }

        public override bool Equals(TekAttributeValueBase other)
        {
            if (ReferenceEquals(other, null) || !typeof(TekAttributeValueTxFrame256To511).IsAssignableFrom(other.GetType())) return false;
            return this.Equals((TekAttributeValueTxFrame256To511)other);
        }
        #endregion

            #region Pack Functions

            public override void Pack(BinaryWriter writer)
            {
                base.Pack(writer);

                // The 8-byte counter is written only when HasValue is true, matching
                // GetSpecificByteLength.
                if (this.HasValue) writer.Write(Value);
            }
            #endregion
            #region Cloning Functions

            /// <summary>
            /// Creates a shallow copy of the current instance.
            /// </summary>
            /// <returns>A <see cref="TekAttributeValueTxFrame256To511"/> instance with the same values as the current instance.</returns>
            public TekAttributeValueTxFrame256To511 CloneSpecific()
            {
                // Only Value is copied; HasValue comes from the base state of the new instance,
                // not from this one.
                TekAttributeValueTxFrame256To511 copy = new TekAttributeValueTxFrame256To511();
                copy.Value = this.Value;

                return copy;
            }
            #endregion
            #region Length Functions

            /// <summary>
            /// Gets the number of bytes that packing this particular instance will produce.
            /// </summary>
            /// <returns>The length that this instance would take when packed</returns>
            protected override Int32 GetSpecificByteLength()
            {
                int length = 0;
                // Either 0 or 8 bytes: 8 for the UInt64 counter when present.
                if (this.HasValue)
                    length += 8;
                return length;
            }
            #endregion

            #region Unpack Functions

            protected override void UnpackClassifiedFields(BinaryReader reader)
            {
                try
                {
                    if (this.HasValue) Value = reader.ReadUInt64();
                }
                catch (Exception)
                {
                    throw new MessageUnpackException("Value");
                }

                // Whatever follows the value is kept as unparsed bytes; this reads to the end of
                // the stream, so it assumes the stream holds only this attribute.
                unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
            }
            #endregion

            #region ICloneable Members

            /// <summary>
            /// Creates a shallow copy of the current instance.
            /// </summary>
            /// <returns>A <see cref="TekAttributeValueTxFrame256To511"/> instance with the same values as the current instance.</returns>
            public override object Clone()
            {
                return CloneSpecific();
            }
            #endregion
        }
        #endregion

        #region TekAttributeValueTxFrame256To511 Descriptor
        
        /// <summary>
        /// Descriptor for the message structure <see cref="TekAttributeValueTxFrame256To511"/>
        /// </summary>
        internal class TekAttributeValueTxFrame256To511Descriptor : StructureDescriptor<TekAttributeValueTxFrame256To511>
        {
            public TekAttributeValueTxFrame256To511Descriptor()
                : base(
                    "TekAttributeValueTxFrame256To511",  "Tek Attribute Value Tx Frame 256 To 511", "",
                    Categories.Misc)
            {
            }
        
            public override IEnumerable<IFieldDescriptor> GetFields()
            {
                return new IFieldDescriptor[]
                {
                    new TekAttributeValueTxFrame256To511_ValueFieldDescriptor(),
                };
        
            }
        
           
        }
        #endregion
        #region TekAttributeValueTxFrame256To511_Value Field Descriptor

        /// <summary>
        /// Descriptor for the message structure field <c>TekAttributeValueTxFrame256To511.Value</c>
        /// </summary>
        internal class TekAttributeValueTxFrame256To511_ValueFieldDescriptor : FieldDescriptor<UInt64, TekAttributeValueTxFrame256To511>
        {
            public TekAttributeValueTxFrame256To511_ValueFieldDescriptor()
                : base(
                    "Value", "Value", "")
            { }
        
            public override UInt64 GetValue(TekAttributeValueTxFrame256To511 parent)
            {
                return parent.Value;
            }

            public override void SetValue(TekAttributeValueTxFrame256To511 parent, UInt64 value)
            {
                parent.Value = value;
            }

            public override bool GetHasValue(TekAttributeValueTxFrame256To511 parent)
            {
                return parent.HasValue;
            }
        }
        #endregion
    }
}
