/*
 * Describes the TelbezoEnabledState enumeration, backed by uint, to the message framework: the
 * base gets a name, a display name, an empty description, the Misc category and a false flag, and
 * GetEntries supplies the table of named values.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoEnabledStateDescriptor : EnumDescriptor<TelbezoEnabledState, uint>
    {
        #region Constructors

        public TelbezoEnabledStateDescriptor()
            : base("TelbezoEnabledState",
                   "TELBEZO Enabled State",
                   "",
                   Categories.Misc,
                   false)
        { }

        #endregion Constructors

        #region EnumDescriptor<TelbezoEnabledState, uint> Overrides

        public override IEnumerable<EnumEntryDescriptor<uint>> GetEntries()
        {
            // Only two values are named: 1 for Disabled and 2 for Enabled. Zero and every other
            // uint have no entry here.
            return new EnumEntryDescriptor<uint>[]
            {
                new EnumEntryDescriptor<uint>("Disabled", "Disabled", "", 1u),
                new EnumEntryDescriptor<uint>("Enabled", "Enabled", "", 2u)
            };
        }

        #endregion
        }
}
