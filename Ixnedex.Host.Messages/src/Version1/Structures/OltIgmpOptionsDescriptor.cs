using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures

{
    #region EnumDescriptor

	/// <summary>
    /// Enumeration description for 'OLT IGMP Options'
	/// </summary>
    internal class OltIgmpOptionsDescriptor : EnumDescriptor<OltIgmpOptions, ushort>
	{
		/// <summary>
        /// Construct new instance of <see cref="OltIgmpOptionsDescriptor"/>
		/// </summary>
        public OltIgmpOptionsDescriptor() :
			base("OltIgmpOptions", "OLT IGMP Options", "OLT IGMP options", Categories.Igmp, true)
		{
		}

		/// <summary>
		/// Override for retrieval of entry descriptors
		/// </summary>
		/// <returns>Enumeration of the descriptors for this enumeration type</returns>
        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
		{
			// The values are single bits (1, 2, 4), so options can be combined; 7 means all three.
			return new EnumEntryDescriptor<ushort>[] {
                new EnumEntryDescriptor<ushort>("CheckIgmpCheckSum", "Check IGMP Check Sum", "Validate IGMP checksum", 1),
                new EnumEntryDescriptor<ushort>("CheckIgmpIpCheckSum", "Check IGMP IP Check Sum", "Validate IP checksum", 2),
                new EnumEntryDescriptor<ushort>("DropUnmanagedIp", "Drop Unmanaged IP", "Drop Unmanaged IPs", 4)
			};
		}
	}

	#endregion
}
