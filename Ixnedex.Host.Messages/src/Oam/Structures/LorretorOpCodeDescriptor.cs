/*
 * Describes the byte-backed LorretorOpCode enumeration to the message framework, giving its name,
 * display name, empty description and Misc category through the base constructor. GetEntries
 * supplies one descriptor per op code, each pairing a member name and a readable label with its
 * byte value. Because the values are bytes, every code must lie between 0x00 and 0xFF.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor for the <see cref="LorretorOpCode"/> enumeration.
    /// </summary>
    internal class LorretorOpCodeDescriptor : EnumDescriptor<LorretorOpCode, byte>
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="LorretorOpCodeDescriptor"/> class.
        /// </summary>
        public LorretorOpCodeDescriptor() : base("LorretorOpCode", "LORRETOR Op Code", "", Categories.Misc, false) { }

        /// <summary>
        /// Enumerates the entries of the enumeration.
        /// </summary>
        /// <returns>An <see cref="IEnumerable{EnumEntryDescriptor}"/> of the enumerations entry descriptors.</returns>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // A new array is built on every call, so changes a caller makes to the result do not
            // affect later calls. The twenty entries are in ascending code order: 0x70 to 0x75
            // (six entries), then 0x80 to 0x8C (thirteen entries), then 0xFF. Codes 0x76 to 0x7F
            // and 0x8D to 0xFE have no entry, so a byte in those ranges has no name here.
            return new[]
            {
                new EnumEntryDescriptor<byte>("SetAlarmThresholds", "Set Alarm Thresholds", "", 0x70),
                new EnumEntryDescriptor<byte>("ReRegister", "Re Register", "", 0x71),
                new EnumEntryDescriptor<byte>("FirmwareUpdate", "Firmware Update", "", 0x72),
                new EnumEntryDescriptor<byte>("GetOnuVersionsRequest", "Get ONU Versions Request", "", 0x73),
                new EnumEntryDescriptor<byte>("GetOnuVersionsResponse", "Get ONU Versions Response", "", 0x74),
                new EnumEntryDescriptor<byte>("RemoteAccess", "Remote Access", "", 0x75),
                new EnumEntryDescriptor<byte>("Acknowledge", "Acknowledge", "", 0x80),
                new EnumEntryDescriptor<byte>("AuthenticateOnu", "Authenticate ONU", "", 0x81),
                new EnumEntryDescriptor<byte>("TurnOnuInToOffMode", "Turn ONU In To Off Mode", "", 0x82),
                new EnumEntryDescriptor<byte>("IgmpSnoopingPackets", "IGMP Snooping Packets", "", 0x83),
                new EnumEntryDescriptor<byte>("UniPortStatusRequest", "Uni Port Status Request", "", 0x84),
                new EnumEntryDescriptor<byte>("UniPortStatusResponse", "Uni Port Status Response", "", 0x85),
                new EnumEntryDescriptor<byte>("UniPortConfigure", "Uni Port Configure", "", 0x86),
                new EnumEntryDescriptor<byte>("EncryptionEnableDisable", "Encryption Enable Disable", "", 0x87),
                new EnumEntryDescriptor<byte>("EncryptionKey", "Encryption Key", "", 0x88),
                new EnumEntryDescriptor<byte>("ThresholdReportValues", "Threshold Report Values", "", 0x89),
                new EnumEntryDescriptor<byte>("PhyLoopBackControl", "PHY Loop Back Control", "", 0x8A),
                new EnumEntryDescriptor<byte>("PingRequest", "Ping Request", "", 0x8B),
                new EnumEntryDescriptor<byte>("PingResponse", "Ping Response", "", 0x8C),
                new EnumEntryDescriptor<byte>("MagicNumber", "Magic Number", "", 0xFF),
            };
        }

        #endregion
    }
}
