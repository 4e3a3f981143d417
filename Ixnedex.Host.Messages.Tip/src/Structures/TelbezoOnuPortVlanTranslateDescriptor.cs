namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using System.Collections.Generic;

    using Ixnedex.Host.MessageFramework;

    using Utilities;

    /// <summary>
    /// Describes TelbezoOnuPortVlanTranslate for display and editing. It exposes a default EtherType, a
    /// default tag and a list of translations as three editable fields.
    /// </summary>
    internal sealed class TelbezoOnuPortVlanTranslateDescriptor : StructureDescriptor<TelbezoOnuPortVlanTranslate>
    {
        /// <summary>
        /// Accessor for the 16-bit default EtherType of the parent structure.
        /// </summary>
        private class DefaultEtherTypeFieldDescriptor : FieldDescriptor<UInt16>
        {
            /// <summary>
            /// Gets the short name of this field.
            /// </summary>
            /// <remarks>
            /// The Short Name of a descriptor is a simple identifier which is guaranteed to only contain
            /// alphanumeric characters and '_'.  This value will be used as a key in dictionaries of
            /// fields.
            /// </remarks>
            public override string ShortName
            {
                get
                {
                    return "DefaultEtherType";
                }
            }

            /// <summary>
            /// Gets the long name of this field.
            /// </summary>
            /// <remarks>
            /// The Long Name of a descriptor is a human-friendly name meant to be displayed to the end user.  It
            /// may contain any characters.
            /// </remarks>
            public override string LongName
            {
                get
                {
                    return "Default Ether Type";
                }
            }

            /// <summary>
            /// Gets a description for the this field.
            /// </summary>
            public override string Description
            {
                get
                {
                    return "Default VLAN EtherType";
                }
            }

            /// <summary>
            /// Gets the value of this field for the specified parent object.
            /// </summary>
            /// <param name="parent">
            /// The object this field belongs to.
            /// </param>
            /// <returns>
            /// The value of this field as a native object.
            /// </returns>
            /// <exception cref="T:System.ArgumentNullException">
            /// If <paramref name="parent"/> is null.
            /// </exception>
            /// <exception cref="T:System.ArgumentException">
            /// If <paramref name="parent"/> is not the correct type for this field.
            /// </exception>
            public override UInt16 GetValue(object parent)
            {
                // A null parent is reported as ArgumentNullException. Any other mismatch falls
                // through to the ArgumentException below.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // IsAssignableFrom also accepts subclasses of the parent type, so the cast on the
                // next line cannot fail.
                if (parent != null && typeof(TelbezoOnuPortVlanTranslate).IsAssignableFrom(parent.GetType()))
                {
                    return ((TelbezoOnuPortVlanTranslate)parent).DefaultEtherType;
                }

                // Reached only when the parent is non-null but of an unrelated type.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value of this field for the specified parent object.
            /// </summary>
            /// <param name="parent">
            /// The object this field belongs to.
            /// </param>
            /// <param name="value">
            /// The value to set this field to.
            /// </param>
            /// <exception cref="T:System.ArgumentNullException">
            /// If <paramref name="parent"/> is null.
            /// </exception>
            /// <exception cref="T:System.ArgumentException">
            /// If <paramref name="parent"/> is not the correct type for this field.
            /// </exception>
            public override void SetValue(object parent, UInt16 value)
            {
                // Setting a field follows the same null and type checks as reading it.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // A successful match returns early, so the throw below runs only for a wrong
                // parent type.
                if (parent != null && typeof(TelbezoOnuPortVlanTranslate).IsAssignableFrom(parent.GetType()))
                {
                    ((TelbezoOnuPortVlanTranslate)parent).DefaultEtherType = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the default VLAN tag. The tag is handed over by reference, not copied.
        /// </summary>
        private class DefaultTagFieldDescriptor : FieldDescriptor<VlanTag>
        {
            /// <summary>
            /// Gets the short name of this field.
            /// </summary>
            /// <remarks>
            /// The Short Name of a descriptor is a simple identifier which is guaranteed to only contain
            /// alphanumeric characters and '_'.  This value will be used as a key in dictionaries of
            /// fields.
            /// </remarks>
            public override string ShortName
            {
                get
                {
                    return "DefaultTag";
                }
            }

            /// <summary>
            /// Gets the long name of this field.
            /// </summary>
            /// <remarks>
            /// The Long Name of a descriptor is a human-friendly name meant to be displayed to the end user.  It
            /// may contain any characters.
            /// </remarks>
            public override string LongName
            {
                get
                {
                    return "Default Tag";
                }
            }

            /// <summary>
            /// Gets a description for the this field.
            /// </summary>
            public override string Description
            {
                get
                {
                    return "Default VLAN tag";
                }
            }

            /// <summary>
            /// Gets the value of this field for the specified parent object.
            /// </summary>
            /// <param name="parent">
            /// The object this field belongs to.
            /// </param>
            /// <returns>
            /// The value of this field as a native object.
            /// </returns>
            /// <exception cref="T:System.ArgumentNullException">
            /// If <paramref name="parent"/> is null.
            /// </exception>
            /// <exception cref="T:System.ArgumentException">
            /// If <paramref name="parent"/> is not the correct type for this field.
            /// </exception>
            public override VlanTag GetValue(object parent)
            {
                // A null parent fails here before the type test runs.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // Subclasses of the parent type pass this test as well.
                if (parent != null && typeof(TelbezoOnuPortVlanTranslate).IsAssignableFrom(parent.GetType()))
                {
                    return ((TelbezoOnuPortVlanTranslate)parent).DefaultTag;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value of this field for the specified parent object.
            /// </summary>
            /// <param name="parent">
            /// The object this field belongs to.
            /// </param>
            /// <param name="value">
            /// The value to set this field to.
            /// </param>
            /// <exception cref="T:System.ArgumentNullException">
            /// If <paramref name="parent"/> is null.
            /// </exception>
            /// <exception cref="T:System.ArgumentException">
            /// If <paramref name="parent"/> is not the correct type for this field.
            /// </exception>
            public override void SetValue(object parent, VlanTag value)
            {
                // The same null and type checks as the getter.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // The tag object is stored as given. Any later changes to it by the caller show up
                // in the parent.
                if (parent != null && typeof(TelbezoOnuPortVlanTranslate).IsAssignableFrom(parent.GetType()))
                {
                    ((TelbezoOnuPortVlanTranslate)parent).DefaultTag = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the translation list. Each entry is a TelbezoOnuPortVlanTranslation.
        /// </summary>
        private class TranslationsFieldDescriptor : FieldDescriptor<BoundedList<TelbezoOnuPortVlanTranslation>>
        {
            /// <summary>
            /// Gets the short name of this field.
            /// </summary>
            /// <remarks>
            /// The Short Name of a descriptor is a simple identifier which is guaranteed to only contain
            /// alphanumeric characters and '_'.  This value will be used as a key in dictionaries of
            /// fields.
            /// </remarks>
            public override string ShortName
            {
                get
                {
                    return "Translations";
                }
            }

            /// <summary>
            /// Gets the long name of this field.
            /// </summary>
            /// <remarks>
            /// The Long Name of a descriptor is a human-friendly name meant to be displayed to the end user.  It
            /// may contain any characters.
            /// </remarks>
            public override string LongName
            {
                get
                {
                    return "Translations";
                }
            }

            /// <summary>
            /// Gets a description for the this field.
            /// </summary>
            public override string Description
            {
                get
                {
                    return "VLAN translations";
                }
            }

            /// <summary>
            /// Gets metadata about this field if it is an IFieldDescriptor.
            /// </summary>
            /// <returns>
            /// Metadata about the list if this field is a list or null if this field is not a
            ///             list.
            /// </returns>
            public override IListFieldInfo GetListInfo()
            {
                // The list metadata names the element type, so the display can create and describe
                // single translations.
                return new ListFieldInfo<TelbezoOnuPortVlanTranslation>();
            }

            /// <summary>
            /// Gets the value of this field for the specified parent object.
            /// </summary>
            /// <param name="parent">
            /// The object this field belongs to.
            /// </param>
            /// <returns>
            /// The value of this field as a native object.
            /// </returns>
            /// <exception cref="T:System.ArgumentNullException">
            /// If <paramref name="parent"/> is null.
            /// </exception>
            /// <exception cref="T:System.ArgumentException">
            /// If <paramref name="parent"/> is not the correct type for this field.
            /// </exception>
            public override BoundedList<TelbezoOnuPortVlanTranslation> GetValue(object parent)
            {
                // A null parent fails here before the type test runs.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // Returns the parent's own list, so edits to it change the parent.
                if (parent != null && typeof(TelbezoOnuPortVlanTranslate).IsAssignableFrom(parent.GetType()))
                {
                    return ((TelbezoOnuPortVlanTranslate)parent).Translations;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value of this field for the specified parent object.
            /// </summary>
            /// <param name="parent">
            /// The object this field belongs to.
            /// </param>
            /// <param name="value">
            /// The value to set this field to.
            /// </param>
            /// <exception cref="T:System.ArgumentNullException">
            /// If <paramref name="parent"/> is null.
            /// </exception>
            /// <exception cref="T:System.ArgumentException">
            /// If <paramref name="parent"/> is not the correct type for this field.
            /// </exception>
            public override void SetValue(object parent, BoundedList<TelbezoOnuPortVlanTranslation> value)
            {
                // The same null and type checks as the getter.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // Replaces the whole list reference on the parent.
                if (parent != null && typeof(TelbezoOnuPortVlanTranslate).IsAssignableFrom(parent.GetType()))
                {
                    ((TelbezoOnuPortVlanTranslate)parent).Translations = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Gets the short name of this descriptor.
        /// </summary>
        /// <remarks>
        /// The Short Name of a descriptor is a simple identifier which is guaranteed to only contain alphanumeric
        /// characters and '_'.  This value will be used as a key in dictionaries of descriptors.
        /// </remarks>
        public override string ShortName
        {
            get
            {
                // This short name is used as a dictionary key, so renaming it changes lookups by
                // key.
                return "TelbezoOnuPortVlanTranslate";
            }
        }

        /// <summary>
        /// Gets the long name of this descriptor.
        /// </summary>
        /// <remarks>
        /// The Long Name of a descriptor is a human-friendly name meant to be displayed to the end user.  It
        /// may contain any characters.
        /// </remarks>
        public override string LongName
        {
            get
            {
                return "Telbezo ONU Port Vlan Translate";
            }
        }

        /// <summary>
        /// Gets a description of this descriptor.
        /// </summary>
        public override string Description
        {
            get
            {
                return "Parameters for translate port VLAN mode";
            }
        }

        /// <summary>
        /// Gets the category for this descriptor or null if no category is available.
        /// </summary>
        /// <remarks>
        /// The category groups related descriptors together in the UI.
        /// </remarks>
        public override ICategory Category
        {
            get
            {
                // Groups this descriptor with the other Telbezo structures in the UI.
                return Categories.Telbezo;
            }
        }

        /// <summary>
        /// Gets the length information for this descriptor or null if the length information cannot be represented symbolically.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo
        {
            get
            {
                // Null means the length cannot be shown symbolically, because it depends on how
                // many translations the list holds.
                return null;
            }
        }

        /// <summary>
        /// Gets an enumerator for the fields in the structure or the messages this descriptor describes.
        /// </summary>
        /// <returns>
        /// A typed <see cref="T:System.Collections.Generic.IEnumerable`1"/> used to enumerate the fields.
        /// </returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The order here sets the order in which the fields are listed.
            return new IFieldDescriptor[] 
            {
                new DefaultEtherTypeFieldDescriptor(),
                new DefaultTagFieldDescriptor(),
                new TranslationsFieldDescriptor()
            };
        }
    }
}
