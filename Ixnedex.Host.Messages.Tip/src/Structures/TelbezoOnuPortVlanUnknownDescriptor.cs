namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System.Collections.Generic;

    using Ixnedex.Host.MessageFramework;

    using Utilities;

    internal sealed class TelbezoOnuPortVlanUnknownDescriptor : StructureDescriptor<TelbezoOnuPortVlanUnknown>
    {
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
                // This short name is used as a dictionary key.
                return "TelbezoOnuPortVlanUnknown";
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
                return "Telbezo ONU Port Vlan Unknown";
            }
        }

        /// <summary>
        /// Gets a description of this descriptor.
        /// </summary>
        public override string Description
        {
            get
            {
                return "Parameters for unknown port VLAN modes";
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
            // This type has no fields to show, so the list is empty.
            return new IFieldDescriptor[] 
            {
            };
        }
    }
}
