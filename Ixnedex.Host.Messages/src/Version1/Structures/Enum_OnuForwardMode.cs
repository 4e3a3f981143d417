/*
 * Defines the two ONU forwarding modes as byte-valued enum members, plus a descriptor that gives
 * the message framework the same names, display labels, descriptions and byte values.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;

using Ixnedex.Host.MessageFramework;

using U = Ixnedex.Host.Messages.Version1.Units;

namespace Ixnedex.Host.Messages.Version1.Structures {
	public enum OnuForwardMode {
		/// <summary>
		/// Forward (per 802.1d)
		/// </summary>
		Forward802dot1d = 0x00,

		/// <summary>
		/// MAC address control
		/// </summary>
		MacAddrControl = 0x01,
	}

	#region OnuForwardModeDescriptor
	internal class OnuForwardModeDescriptor : EnumDescriptor<OnuForwardMode, byte> {
		public OnuForwardModeDescriptor() : base("OnuForwardMode", "ONU Forward Mode", "ONU Forwarding modes", Categories.Classification, false) { }
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries() {
			// These entries are listed by hand, so each name and byte value here must be kept in
			// step with the enum members above.
			return new EnumEntryDescriptor<byte>[] {
				new EnumEntryDescriptor<byte>("Forward802dot1d", "Forward802dot1d", "Forward (per 802.1d)", 0x00),
				new EnumEntryDescriptor<byte>("MacAddrControl", "MAC Addr Control", "MAC address control", 0x01),
			};
		}
	}
	#endregion
}
