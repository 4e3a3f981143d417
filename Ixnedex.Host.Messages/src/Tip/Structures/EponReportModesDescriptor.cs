/*
 * Describes the byte-based EponReportModes enum to the message framework, with its name,
 * description, the Developer category and a boolean option. It lists four named entries with the
 * values 1, 2, 4 and 8.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{    
    [Serializable]
    internal class EponReportModesDescriptor :
        EnumDescriptor<EponReportModes, byte>
    {
        public EponReportModesDescriptor()
            : base("EponReportModes",
            "EPON Report Modes",
            @"Possible report modes",
            Categories.Developer,
            true)
        { }

        /// <summary>
        /// Each entry's value is a distinct single bit, so no two entries overlap. None of the
        /// entries has a description.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("Ixnedex", "Ixnedex", @"", 1),
                new EnumEntryDescriptor<byte>("Telbezo", "Telbezo", @"", 2),
                new EnumEntryDescriptor<byte>("Ntt", "Ntt", @"", 4),
                new EnumEntryDescriptor<byte>("Manual", "Manual", @"", 8),
            };
        }
    }
}
