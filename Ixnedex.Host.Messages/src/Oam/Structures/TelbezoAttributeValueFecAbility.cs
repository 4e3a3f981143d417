namespace Ixnedex.Host.Messages.Oam.Structures
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;

    using global::Ixnedex.Host.MessageFramework;

    using global::Utilities;
    
    /// <summary> The cta fec ability. </summary>
    public class TelbezoAttributeValueFecAbility : TelbezoAttributeValueBase, global::System.IEquatable<TelbezoAttributeValueFecAbility>
    {
        /// <summary> The support. </summary>
        private TelbezoFecSupport support;

        #region Constructors and Destructors

        /// <summary> Initializes a new instance of the <see cref="TelbezoAttributeValueFecAbility"/> class. </summary>
        public TelbezoAttributeValueFecAbility()
        {
            // Start with a zero support value so a new instance packs as four zero bytes until a
            // value is set.
            this.support = (TelbezoFecSupport)0;
            // The leaf is fixed to FecAbility here; the overriding setter rejects any other value,
            // so this line stores the classifier.
            this.Leaf = VarLeafAttribute.FecAbility;
        }

        /// <summary> Initializes a new instance of the <see cref="TelbezoAttributeValueFecAbility"/> class. </summary>
        /// <param name="support"> The support. </param>
        public TelbezoAttributeValueFecAbility(TelbezoFecSupport support)
            : this()
        {
            // Goes through the property so listeners get a change notification; the parameterless
            // constructor has already fixed the leaf.
            this.Support = support;
        }

        #endregion

        #region Public Properties

        /// <summary>Gets or sets the support.</summary>
        public TelbezoFecSupport Support
        {
            get
            {
                return this.support;
            }
            set
            {
                {
                    // Setting the same value is a no-op, so no change notification is raised for
                    // it.
                    if (value == this.Support)
                    {
                        return;
                    }
                }
                this.support = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Support"));
            }
        }

        /// <summary>
        /// The support field is present only when the width byte read from the wire was below 128.
        /// A width of 128 or more marks a container that carries no value, so this returns false
        /// and nothing is packed or unpacked for it.
        /// </summary>
        public bool HasSupport
        {
            get
            {
                {
                    // widthCache is set only by unpacking or the Width setter. A freshly built
                    // instance has 0, so it always reports the field as present.
                    if (this.widthCache >= 128)
                    {
                        return false;
                    }
                }
                return true;
            }
        }


        /// <summary>Gets or sets the leaf.</summary>
        /// <exception cref="MessageFrameworkOperationException">If an attempt is made to change the leaf</exception>
        public override VarLeafAttribute Leaf
        {
            get
            {
                return base.Leaf;
            }
            // Assigning FecAbility stores it in the base, and any other leaf throws.
            set
            {
                if (value != VarLeafAttribute.FecAbility)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from FecAbility");
                }
                base.Leaf = value;
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>Returns whether this object equals another.</summary>
        /// <param name="other">The object to compare to.</param>
        /// <returns>True if the object are equal; otherwise, false.</returns>
        public bool Equals(TelbezoAttributeValueFecAbility other)
        {
            if (other == null)
            {
                return false;
            }

            // Presence is compared as well as the value, so two instances with equal support still
            // differ if only one of them carries the field.
            return base.Equals(other) && this.Support.Equals(other.Support) && this.HasSupport == other.HasSupport;
        }

        /// <summary>Returns whether this object equals another.</summary>
        /// <param name="other">The object to compare to.</param>
        /// <returns>True if the object are equal; otherwise, false.</returns>
        public override bool Equals(TelbezoAttributeValueBase other)
        {
            // Subclasses pass the type check, so the comparison dispatches to the typed Equals
            // above.
            return other != null && typeof(TelbezoAttributeValueFecAbility).IsAssignableFrom(other.GetType())
                   && this.Equals((TelbezoAttributeValueFecAbility)other);
        }

        /// <summary>Packs this object to a writer.</summary>
        /// <param name="writer">The writer to pack to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The base writes the common header (leaf and width) first; the support value must
            // follow it.
            base.Pack(writer);

            {
                if (this.HasSupport)
                {
                    // The enum is written as four bytes, which matches the 4 counted in
                    // GetSpecificByteLength. Keep the two in step.
                    writer.Write((uint)this.Support);
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// The clone copies only the support value; the width cache and unparsed bytes start fresh,
        /// so a clone of an unpacked value always reports the field as present.
        /// </summary>
        public TelbezoAttributeValueFecAbility CloneSpecific()
        {
            var ret = new TelbezoAttributeValueFecAbility();

            ret.Support = this.Support;

            return ret;
        }
        
        /// <summary>
        /// This counts the payload bytes only, not the header. Width adds the unparsed byte count
        /// to it.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            var ret = 0;
            if (this.HasSupport)
            {
                ret += 4;
            }
            return ret;
        }

        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            try
            {
                if (this.HasSupport)
                {
                    // The reader here has already been bounded to the container width by the
                    // common unpack step. Reading past that width throws, and the error is
                    // reported as the Support field.
                    this.Support = (TelbezoFecSupport)reader.ReadUInt32();
                }
            }
            catch (global::System.Exception)
            {
                throw new MessageUnpackException("Support");
            }
            // Any bytes left in the bounded container are kept so they are counted in the width.
            // For example, a width of 6 leaves 2 bytes here after the 4-byte support value.
            this.unparsedBytes = new global::System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        #endregion

        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    /// <summary>Structure descriptor class for the TelbezoAttributeValueFecAbility structure.</summary>
    internal class TelbezoAttributeValueFecAbilityDescriptor : StructureDescriptor<TelbezoAttributeValueFecAbility>
    {
        #region Constructors and Destructors

        /// <summary> Initializes a new instance of the <see cref="TelbezoAttributeValueFecAbilityDescriptor"/> class. </summary>
        public TelbezoAttributeValueFecAbilityDescriptor()
            : base("TelbezoAttributeValueFecAbility", "TELBEZO Attribute Value FEC Ability", string.Empty, Categories.Misc)
        {
        }

        /// <summary> Gets the fields. </summary>
        /// <returns> The fields of this structure. </returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Support is the only field exposed to tools; the leaf and width are not listed.
            return new IFieldDescriptor[] { new TelbezoAttributeValueFecAbility_SupportFieldDescriptor() };
        }

        #endregion
    }

    /// <summary> Defines the Support field descriptor. </summary>
    internal class TelbezoAttributeValueFecAbility_SupportFieldDescriptor : FieldDescriptor<TelbezoFecSupport, 
                                                                            TelbezoAttributeValueFecAbility>
    {
        /// <summary> Initializes a new instance of the <see cref="TelbezoAttributeValueFecAbility_SupportFieldDescriptor"/> class.
        /// </summary>
        public TelbezoAttributeValueFecAbility_SupportFieldDescriptor()
            : base("Support", "Support", string.Empty)
        {
        }

        /// <summary> Gets the field's value from a structure. </summary>
        /// <param name="parent">
        /// The structure to get the value from.
        /// </param>
        /// <returns>
        /// The data.
        /// </returns>
        public override TelbezoFecSupport GetValue(TelbezoAttributeValueFecAbility parent)
        {
            // Descriptors read and write through the property, so change notifications and
            // equality rules still apply.
            return parent.Support;
        }

        /// <summary> Sets the field's value on a structure. </summary>
        /// <param name="parent">
        /// The structure to set the value on.
        /// </param>
        /// <param name="value">
        /// The data to set.
        /// </param>
        public override void SetValue(TelbezoAttributeValueFecAbility parent, TelbezoFecSupport value)
        {
            parent.Support = value;
        }

        public override bool GetHasValue(TelbezoAttributeValueFecAbility parent)
        {
            // Tools use this to show whether the field exists in the current instance, based on
            // the received width.
            return parent.HasSupport;
        }
    }
}
