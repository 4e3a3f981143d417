namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using System.Collections.Generic;

    using Ixnedex.Host.MessageFramework;

    using Utilities;

    /// <summary>
    /// Describes a single TelbezoOnuPortVlanTranslation as four fields, one for each value on the wire.
    /// </summary>
    internal sealed class TelbezoOnuPortVlanTranslationDescriptor : StructureDescriptor<TelbezoOnuPortVlanTranslation>
    {
        /// <summary>
        /// Accessor for the old 16-bit EtherType.
        /// </summary>
        private class VlanEtherTypeOldFieldDescriptor : FieldDescriptor<UInt16>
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
                    return "VlanEtherTypeOld";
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
                    return "Vlan Ether Type Old";
                }
            }

            /// <summary>
            /// Gets a description for the this field.
            /// </summary>
            public override string Description
            {
                get
                {
                    return "Old VLAN EtherType";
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
                // A null parent is reported as ArgumentNullException. A wrong type is reported as
                // ArgumentException further down.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // Subclasses of the translation type are accepted.
                if (parent != null && typeof(TelbezoOnuPortVlanTranslation).IsAssignableFrom(parent.GetType()))
                {
                    return ((TelbezoOnuPortVlanTranslation)parent).VlanEtherTypeOld;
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
            public override void SetValue(object parent, UInt16 value)
            {
                // The same null and type checks as the getter.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(TelbezoOnuPortVlanTranslation).IsAssignableFrom(parent.GetType()))
                {
                    ((TelbezoOnuPortVlanTranslation)parent).VlanEtherTypeOld = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the old tag. The tag is handed over by reference.
        /// </summary>
        private class VlanTagOldFieldDescriptor : FieldDescriptor<VlanTag>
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
                    return "VlanTagOld";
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
                    return "Vlan Tag Old";
                }
            }

            /// <summary>
            /// Gets a description for the this field.
            /// </summary>
            public override string Description
            {
                get
                {
                    return "Old VLAN tag";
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

                if (parent != null && typeof(TelbezoOnuPortVlanTranslation).IsAssignableFrom(parent.GetType()))
                {
                    return ((TelbezoOnuPortVlanTranslation)parent).VlanTagOld;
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
                // The property setter on the parent also rejects a null tag with
                // ArgumentNullException.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(TelbezoOnuPortVlanTranslation).IsAssignableFrom(parent.GetType()))
                {
                    ((TelbezoOnuPortVlanTranslation)parent).VlanTagOld = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the new 16-bit EtherType.
        /// </summary>
        private class VlanEtherTypeNewFieldDescriptor : FieldDescriptor<UInt16>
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
                    return "VlanEtherTypeNew";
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
                    return "Vlan Ether Type New";
                }
            }

            /// <summary>
            /// Gets a description for the this field.
            /// </summary>
            public override string Description
            {
                get
                {
                    return "New VLAN EtherType";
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
                // A null parent fails here before the type test runs.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(TelbezoOnuPortVlanTranslation).IsAssignableFrom(parent.GetType()))
                {
                    return ((TelbezoOnuPortVlanTranslation)parent).VlanEtherTypeNew;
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
            public override void SetValue(object parent, UInt16 value)
            {
                // The same null and type checks as the getter.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(TelbezoOnuPortVlanTranslation).IsAssignableFrom(parent.GetType()))
                {
                    ((TelbezoOnuPortVlanTranslation)parent).VlanEtherTypeNew = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the new tag. The tag is handed over by reference.
        /// </summary>
        private class VlanTagNewFieldDescriptor : FieldDescriptor<VlanTag>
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
                    return "VlanTagNew";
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
                    return "Vlan Tag New";
                }
            }

            /// <summary>
            /// Gets a description for the this field.
            /// </summary>
            public override string Description
            {
                get
                {
                    return "New VLAN tag";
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

                if (parent != null && typeof(TelbezoOnuPortVlanTranslation).IsAssignableFrom(parent.GetType()))
                {
                    return ((TelbezoOnuPortVlanTranslation)parent).VlanTagNew;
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
                // The property setter on the parent also rejects a null tag.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(TelbezoOnuPortVlanTranslation).IsAssignableFrom(parent.GetType()))
                {
                    ((TelbezoOnuPortVlanTranslation)parent).VlanTagNew = value;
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
                return "TelbezoOnuPortVlanTranslation";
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
                return "Telbezo ONU Port Vlan Translation";
            }
        }

        /// <summary>
        /// Gets a description of this descriptor.
        /// </summary>
        public override string Description
        {
            get
            {
                return "A single VLAN tag translation";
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
                // Null marks the length as not representable symbolically.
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
            // Listed in the same order as the fields are packed.
            return new IFieldDescriptor[] 
            {
                new VlanEtherTypeOldFieldDescriptor(),
                new VlanTagOldFieldDescriptor(),
                new VlanEtherTypeNewFieldDescriptor(),
                new VlanTagNewFieldDescriptor()
            };
        }
    }
}
