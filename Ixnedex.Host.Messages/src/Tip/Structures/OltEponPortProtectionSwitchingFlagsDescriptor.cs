/*
 * Describes the ushort-valued OltEponPortProtectionSwitchingFlags enum under the
 * ProtectionSwitching category. It lists five options for OLT EPON port protection switching, each
 * on its own bit from 0x0001 to 0x0010.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region OltEponPortProtectionSwitchingFlagsDescriptor

    internal class OltEponPortProtectionSwitchingFlagsDescriptor
        : EnumDescriptor<OltEponPortProtectionSwitchingFlags, ushort>
    {
        #region Constructors

        public OltEponPortProtectionSwitchingFlagsDescriptor()
            : base("OltEponPortProtectionSwitchingFlags", "OLT EPON Port Protection Switching Flags", "Options for the OLT EPON port protection switching feature", Categories.ProtectionSwitching, true)
        {
        }

        #endregion

        /// <summary>
        /// Bits 0 to 4 carry the entries, and no entry has the value 0, so an empty mask names none
        /// of them. By the entry descriptions, leaving both 0x0001 and 0x0002 clear means Type A
        /// protection. Example: 0x0018 combines StandbyLosDetect (0x0008) and
        /// SwitchToWorkingOnStandbyLos (0x0010).
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            return new EnumEntryDescriptor<ushort>[]
                       {
                           new EnumEntryDescriptor<ushort>("ProtectionTypeB", "Protection Type B", "Use Type B protection instead of Type A", 0x0001),
                           new EnumEntryDescriptor<ushort>("ProtectionTypeC", "Protection Type C", "Use Type C protection instead of Type A or B", 0x0002),
                           new EnumEntryDescriptor<ushort>("PSStateWorkingGpioHigh", "PS State Working / GPIO High", "Sets PS State / PS GPIO \"Working / High\" instead of \"Standby / Low\"", 0x0004),
                           new EnumEntryDescriptor<ushort>("StandbyLosDetect", "Standby LoS Detect", "Standby Port should not disable Rx when Standby, and should automatically trigger switch to Working when upstream LOS is detected on the Standby Port.", 0x0008),
                           new EnumEntryDescriptor<ushort>("SwitchToWorkingOnStandbyLos", "Switch To Working On Standby LoS", "Standby Port will automatically switch to Working state when upstream LOS is detected on the Standby Port. Requires Bit 2 above to be set also.", 0x0010)
                       };
        }
    }

    #endregion
}
