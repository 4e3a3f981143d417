/*
 * Describes the StatLueUser enum in the Statistics category. It lists four elements: the None and
 * All markers, and the byte and frame counts of traffic that matched the user criteria. The
 * properties are constants and the descriptor keeps no state.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System.Collections.Generic;

    using Ixnedex.Host.MessageFramework;

    /// <summary>
    /// Statistic elements for the 'LueUser' group
    /// </summary>
    internal sealed class StatLueUserDescriptor : EnumDescriptor<StatLueUser, byte>
    {
        public override string ShortName
        {
            get
            {
                return "StatLueUser";
            }
        }

        public override string LongName
        {
            get
            {
                return "Stat Lue User";
            }
        }

        public override string Description
        {
            get
            {
                return "Statistic elements for the 'LueUser' group";
            }
        }

        public override ICategory Category
        {
            get 
            {
                return Categories.Statistics;
            }
        }

        /// <summary>
        /// False: each StatLueUser value names one element, not a bit mask.
        /// </summary>
        public override bool Flags
        {
            get 
            {
                return false;
            }
        }

        /// <summary>
        /// Built anew on each call. Every value is cast from its StatLueUser member, so the codes
        /// follow the enum.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[] 
            {
                new EnumEntryDescriptor<byte>("None", "None", "Common to all groups, this indicates 'not processed'", (byte)StatLueUser.None),
                new EnumEntryDescriptor<byte>("Bytes", "Bytes", "Number of bytes that matched the user criteria", (byte)StatLueUser.Bytes),
                new EnumEntryDescriptor<byte>("Frames", "Frames", "Number of frames that matched the user criteria", (byte)StatLueUser.Frames),
                new EnumEntryDescriptor<byte>("All", "All", "Common to all groups, this indicates 'report all stats in this group'", (byte)StatLueUser.All),
            };
        }
    }
}
