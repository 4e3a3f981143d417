using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Descriptor for the HoldoverFlags enumeration
    /// </summary>
    internal sealed class HoldoverFlagsDescriptor : EnumDescriptor<HoldoverFlags, byte>
    {
        /// <summary>
        /// The short name of the enumeration
        /// </summary>
        public override string ShortName
        {
            get
            {
                return "HoldoverFlags";
            }
        }

        /// <summary>
        /// The long name of the enumeration
        /// </summary>
        public override string LongName
        {
            get
            {
                return "Holdover Flags";
            }
        }

        /// <summary>
        /// A description of this enumeration
        /// </summary>
        public override string Description
        {
            get
            {
                return "Options for ONU holdover";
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
                // The options are bits that may be combined; 1 | 2 = 3 sets Flush Only and OLT
                // Switch together.
                return true;
            }
        }

        /// <summary>
        /// Gets all the enum entries
        /// </summary>
        /// <returns></returns>
        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Each option is one bit, so any mix fits in the byte range 0 to 7, with 0 meaning no
            // option.
            return new EnumEntryDescriptor<byte>[] 
            {
                new EnumEntryDescriptor<byte>("FlushOnly", "Flush Only","Flush data, grant, and report FIFO at LOS", 1),
                new EnumEntryDescriptor<byte>("OltSwitch", "OLT Switch","The OLT may change, this is OK, don't sync", 2),
                new EnumEntryDescriptor<byte>("QuickRemote", "Quick Remote","Force remote satisfied in OAM discovery", 4),
                
            };
        }
    }
}
