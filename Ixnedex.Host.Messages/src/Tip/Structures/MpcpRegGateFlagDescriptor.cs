/*
 * Describes the byte-valued MpcpRegGateFlag enum under the OltManagement category with two
 * entries: None at 0x00 and ForceReport at 0x01.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region MpcpRegGateFlagDescriptor

    internal class MpcpRegGateFlagDescriptor
        : EnumDescriptor<MpcpRegGateFlag, byte>
    {
        #region Constructors

        public MpcpRegGateFlagDescriptor()
            : base("MpcpRegGateFlag", "Mpcp Reg Gate Flag", "MPCP register gate flags", Categories.OltManagement, false)
        {
        }

        #endregion

        /// <summary>
        /// Returns a new two-entry array on each call. A value of zero matches None, and no entry
        /// names any bit other than bit 0.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
                       {
                           new EnumEntryDescriptor<byte>("None", "None", "No flags set", 0x00),
                           new EnumEntryDescriptor<byte>("ForceReport", "Force Report", "Force report", 0x01)
                       };
        }
    }

    #endregion
}
