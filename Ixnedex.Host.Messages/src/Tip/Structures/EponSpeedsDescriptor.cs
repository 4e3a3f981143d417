/*
 * Describes the byte-backed EponSpeeds enumeration to the framework under PortManagement, giving
 * each speed a name, a display label, a description and its numeric value.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Implementation of EponSpeeds enumeration.
    /// Possible EPON port speeds
    /// </summary>
    internal class
        EponSpeedsDescriptor :
        EnumDescriptor<EponSpeeds, byte>
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public EponSpeedsDescriptor()
            : base("EponSpeeds", "EPON Speeds", "Possible EPON port speeds", Categories.PortManagement, true)
        {
        }

        /// <summary>
        /// Values are 1, 2 and 4 for 1G, 2G and 10G. DiscoveryProcess writes a speed as this single
        /// byte and, when unpacking, casts the byte straight back to EponSpeeds without checking it
        /// against these entries.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return
                new [] {
                    new EnumEntryDescriptor<byte>(
                        "OneG",
                        "1G",
                        "1Gbps",
                        1),
                    new EnumEntryDescriptor<byte>(
                        "TwoG",
                        "2G",
                        "2Gbps",
                        2),
                    new EnumEntryDescriptor<byte>(
                        "TenG",
                        "10G",
                        "10Gbps",
                        4),
                };
        }
    }
}
