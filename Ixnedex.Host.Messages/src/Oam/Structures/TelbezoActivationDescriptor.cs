using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Describes TelbezoActivation as 32-bit entries.
    /// </summary>
    [LanguageAgnostic]
    internal class TelbezoActivationDescriptor :
        EnumDescriptor<TelbezoActivation, uint>
    {
        public TelbezoActivationDescriptor()
            : base("TelbezoActivation", "TELBEZO Activation", "", Categories.Misc, false)
        {
        }

        /// <summary>
        /// Lists both codes; a member added to TelbezoActivation needs an entry here to get a
        /// descriptor.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<uint>> GetEntries()
        {
            return new[]
            {
                new EnumEntryDescriptor<uint>("Deactivate", "Deactivate", "", (uint)TelbezoActivation.Deactivate),
                new EnumEntryDescriptor<uint>("Activate", "Activate", "", (uint)TelbezoActivation.Activate)
            };
        }
    }
}
