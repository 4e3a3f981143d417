/*
 * Describes the TELBEZO 2.1 alarm configuration state enumeration to the message framework: the
 * constructor passes its names, description and the Telbezo category to the EnumDescriptor base,
 * and GetEntries lists the states with their uint values.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System.Collections.Generic;

    using Ixnedex.Host.MessageFramework;

    class Telbezo21AlarmConfigStateDescriptor : EnumDescriptor<Telbezo21AlarmConfigState, uint>
    {
        public Telbezo21AlarmConfigStateDescriptor()
            : base(
                "Telbezo21AlarmConfigState",
                "TELBEZO 2.1 Alarm Config State",
                "Possible states of TELBEZO 2.1 alarm configuration",
                Categories.Telbezo,
                false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<uint>> GetEntries()
        {
            // Values start at 1, so no entry here carries the value 0.
            return new[]
                       {
                           new EnumEntryDescriptor<uint>("Disabled", "Disabled", "", 1), 
                           new EnumEntryDescriptor<uint>("Enabled", "Enabled", "", 2)
                       };
        }
    }
}
