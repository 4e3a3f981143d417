/*
 * Describes the StatEponMacRx enumeration to the message framework. The constructor passes its
 * name, display name, description and Statistics category to EnumDescriptor, and GetEntries lists
 * every member as a byte-valued entry with its own name, display text and description.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Enumerations
{
	internal class StatEponMacRxDescriptor : EnumDescriptor<StatEponMacRx, byte>
	{
		public StatEponMacRxDescriptor()
			: base("StatEponMacRx", "Stat EPON MAC Rx", "Statistic elements for the 'EponMacRx' group", Categories.Statistics, false)
		{}
		/// <summary>
		/// Builds a new array on each call, so callers can keep or change the result without
		/// affecting later calls. None comes first and All last, the two values the descriptions
		/// mark as common to all statistic groups. A member added to StatEponMacRx appears here
		/// only if an entry is also added to this array.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// Each value goes through unchecked((byte)...), so a member outside 0..255 would be
			// cut to its low eight bits instead of failing (256, for example, would become 0). The
			// entries must therefore stay in step with the enum's byte values.
			return new EnumEntryDescriptor<byte>[]
			{
				new EnumEntryDescriptor<byte>("None", "None", "Common to all groups, this indicates 'not processed'", unchecked((byte)StatEponMacRx.None)),
				new EnumEntryDescriptor<byte>("Bytes", "Bytes", "Number of DATA bytes received globally", unchecked((byte)StatEponMacRx.Bytes)),
				new EnumEntryDescriptor<byte>("Frames", "Frames", "Number of DATA frames received globally", unchecked((byte)StatEponMacRx.Frames)),
				new EnumEntryDescriptor<byte>("UnicastFrames", "Unicast Frames", "Unicast frames received globally", unchecked((byte)StatEponMacRx.UnicastFrames)),
				new EnumEntryDescriptor<byte>("MulticastFrames", "Multicast Frames", "Multicast frames received", unchecked((byte)StatEponMacRx.MulticastFrames)),
				new EnumEntryDescriptor<byte>("BroadcastFrames", "Broadcast Frames", "Broadcast frames received", unchecked((byte)StatEponMacRx.BroadcastFrames)),
				new EnumEntryDescriptor<byte>("Undersize", "Undersize", "Number of frames received with length < 64 bytes", unchecked((byte)StatEponMacRx.Undersize)),
				new EnumEntryDescriptor<byte>("Oversize", "Oversize", "Number of frames received with length > configured maximum frame size (globally)", unchecked((byte)StatEponMacRx.Oversize)),
				new EnumEntryDescriptor<byte>("CrcError", "Crc Error", "Number of frames received that have a CRC32 error", unchecked((byte)StatEponMacRx.CrcError)),
				new EnumEntryDescriptor<byte>("MpcpFrames", "Mpcp Frames", "Number of MPCP frames received", unchecked((byte)StatEponMacRx.MpcpFrames)),
				new EnumEntryDescriptor<byte>("MpcpBytes", "Mpcp Bytes", "Number of MPCP Bytes received", unchecked((byte)StatEponMacRx.MpcpBytes)),
				new EnumEntryDescriptor<byte>("Reports", "Reports", "Number of REPORT frames received", unchecked((byte)StatEponMacRx.Reports)),
				new EnumEntryDescriptor<byte>("ReportAbort", "Report Abort", "Number of REPORT frames aborted due to CRC error or not matching the expected LLID", unchecked((byte)StatEponMacRx.ReportAbort)),
				new EnumEntryDescriptor<byte>("OamFrames", "Oam Frames", "Number of OAM frames received", unchecked((byte)StatEponMacRx.OamFrames)),
				new EnumEntryDescriptor<byte>("OamBytes", "Oam Bytes", "Number of OAM bytes received", unchecked((byte)StatEponMacRx.OamBytes)),
				new EnumEntryDescriptor<byte>("LlidError", "LLID Error", "Number of frames received whose LLID cannot be matched", unchecked((byte)StatEponMacRx.LlidError)),
				new EnumEntryDescriptor<byte>("DropUngranted", "Drop Ungranted", "Number of frames dropped because the LLID did not match the expected LLID", unchecked((byte)StatEponMacRx.DropUngranted)),
				new EnumEntryDescriptor<byte>("RegisterReq", "Register Req", "Number of register requests received", unchecked((byte)StatEponMacRx.RegisterReq)),
				new EnumEntryDescriptor<byte>("RegisterAck", "Register Ack", "Number of register ACKs received", unchecked((byte)StatEponMacRx.RegisterAck)),
				new EnumEntryDescriptor<byte>("All", "All", "Common to all groups, this indicates 'report all stats in this group'", unchecked((byte)StatEponMacRx.All)),
			};
		}
	}
}
