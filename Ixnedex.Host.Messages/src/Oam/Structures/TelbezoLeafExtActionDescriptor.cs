using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Describes the TelbezoLeafExtAction codes as 16-bit entries, kept apart from the attribute codes.
    /// </summary>
    [LanguageAgnostic]
    internal class TelbezoLeafExtActionDescriptor :
        EnumDescriptor<TelbezoLeafExtAction, ushort>
    {
        public TelbezoLeafExtActionDescriptor()
            : base("TelbezoLeafExtAction", "TELBEZO Leaf Ext Action", "", Categories.Misc, false)
        {
        }

        /// <summary>
        /// Lists the four action codes; a member added to TelbezoLeafExtAction must be added here to
        /// get a descriptor.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            return new[]
            {
                new EnumEntryDescriptor<ushort>("ResetOnu", "Reset ONU", "", (ushort)TelbezoLeafExtAction.ResetOnu),
                new EnumEntryDescriptor<ushort>("FastLeaveAdminControl", "Fast Leave Admin Control", "", (ushort)TelbezoLeafExtAction.FastLeaveAdminControl),
                new EnumEntryDescriptor<ushort>("MultiLlidAdminControl", "Multi-LLID Admin Control", "", (ushort)TelbezoLeafExtAction.MultiLlidAdminControl),
                new EnumEntryDescriptor<ushort>("ResetCard", "Reset Card", "", (ushort)TelbezoLeafExtAction.ResetCard)
            };
        }
    }
}
