using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Descriptor for the EncryptMode enumeration
    /// </summary>
    internal sealed class EncryptModeDescriptor : EnumDescriptor<EncryptMode, byte>
    {
        /// <summary>
        /// The short name of the enumeration
        /// </summary>
        public override string ShortName
        {
            get
            {
                return "EncryptMode";
            }
        }

        /// <summary>
        /// The long name of the enumeration
        /// </summary>
        public override string LongName
        {
            get
            {
                return "Encrypt Mode";
            }
        }

        /// <summary>
        /// A description of this enumeration
        /// </summary>
        public override string Description
        {
            get
            {
                return "Possible encryption modes";
            }
        }

        /// <summary>
        /// The category this entry belongs to
        /// </summary>
        public override ICategory Category
        {
            get
            {
                return Messages.Tip.Categories.Security;
            }
        }

        /// <summary>
        /// True if this enum is used as a bit vector
        /// </summary>
        public override bool Flags
        {
            get
            {
                // The modes exclude one another, so a value holds exactly one entry, not a
                // combination of bits.
                return false;
            }
        }

        /// <summary>
        /// Gets all the enum entries
        /// </summary>
        /// <returns></returns>
        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // The byte values 0, 1 and 2 go on the wire; changing them changes what is sent to the
            // equipment.
            return new EnumEntryDescriptor<byte>[] 
            {
                new EnumEntryDescriptor<byte>("None", "None","No encryption", 0),
                new EnumEntryDescriptor<byte>("Ixnedex", "Ixnedex","Ixnedex-mode encryption", 1),
                new EnumEntryDescriptor<byte>("Telbezo", "Telbezo","TELBEZO-mode encryption", 2),
                
            };
        }
    }
}
