using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Descriptor for the EponReportModes enumeration
    /// </summary>
    internal sealed class EponReportModesDescriptor : EnumDescriptor<EponReportModes, byte>
    {
        /// <summary>
        /// The short name of the enumeration
        /// </summary>
        public override string ShortName
        {
            get
            {
                return "EponReportModes";
            }
        }

        /// <summary>
        /// The long name of the enumeration
        /// </summary>
        public override string LongName
        {
            get
            {
                return "EPON Report Modes";
            }
        }

        /// <summary>
        /// A description of this enumeration
        /// </summary>
        public override string Description
        {
            get
            {
                return "Possible report modes";
            }
        }

        /// <summary>
        /// The category this entry belongs to
        /// </summary>
        public override ICategory Category
        {
            get
            {
                return Messages.Tip.Categories.Developer;
            }
        }

        /// <summary>
        /// True if this enum is used as a bit vector
        /// </summary>
        public override bool Flags
        {
            get
            {
                // The entries are bits that may be combined; 1 | 4 = 5 selects both Ixnedex and
                // Ntt.
                return true;
            }
        }

        /// <summary>
        /// Gets all the enum entries
        /// </summary>
        /// <returns></returns>
        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Each value is a single bit, so any mix of the four fits in one byte, 0 to 15, with 0
            // meaning no mode.
            return new EnumEntryDescriptor<byte>[] 
            {
                new EnumEntryDescriptor<byte>("Ixnedex", "Ixnedex","", 1),
                new EnumEntryDescriptor<byte>("Telbezo", "Telbezo","", 2),
                new EnumEntryDescriptor<byte>("Ntt", "Ntt","", 4),
                new EnumEntryDescriptor<byte>("Manual", "Manual","", 8),
                
            };
        }
    }
}
