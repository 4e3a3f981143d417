using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Descriptor for the FecMode enumeration
    /// </summary>
    internal sealed class FecModeDescriptor : EnumDescriptor<FecMode, byte>
    {
        /// <summary>
        /// The short name of the enumeration
        /// </summary>
        public override string ShortName
        {
            get
            {
                return "FecMode";
            }
        }

        /// <summary>
        /// The long name of the enumeration
        /// </summary>
        public override string LongName
        {
            get
            {
                return "Fec Mode";
            }
        }

        /// <summary>
        /// A description of this enumeration
        /// </summary>
        public override string Description
        {
            get
            {
                return "Fec Mode for OLT";
            }
        }

        /// <summary>
        /// The category this entry belongs to
        /// </summary>
        public override ICategory Category
        {
            get
            {
                return Messages.Tip.Categories.PortManagement;
            }
        }

        /// <summary>
        /// True if this enum is used as a bit vector
        /// </summary>
        public override bool Flags
        {
            get
            {
                // The modes exclude one another; one value from 0 to 3 is sent.
                return false;
            }
        }

        /// <summary>
        /// Gets all the enum entries
        /// </summary>
        /// <returns></returns>
        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // The byte values 0 to 3 go on the wire; changing them changes what is sent to the
            // equipment.
            return new EnumEntryDescriptor<byte>[] 
            {
                new EnumEntryDescriptor<byte>("Off", "Off","Off", 0),
                new EnumEntryDescriptor<byte>("On", "On","On globally", 1),
                new EnumEntryDescriptor<byte>("PerLink", "Per Link","On per Link", 2),
                new EnumEntryDescriptor<byte>("PerOnu", "Per ONU","On per ONU", 3),
                
            };
        }
    }
}
