/*
 * Describes two byte-coded statistic enums, StatUniTx and StatEponLifTx. Each descriptor passes a
 * name, display name, description and the Statistics category to EnumDescriptor, and GetEntries
 * lists each code with its name, display name and meaning. Both groups reserve 0x00 for "not
 * processed" and 0xFF for "report all", and number their own counters upward from 0x01. The
 * classes hold metadata only and keep no state.
 */
using System;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	#region StatUniTx Descriptor
	/// <summary>
	/// Maps each UniTx transmit statistic to its byte code; every entry gives the name, display
	/// name, description and code, in that order.
	/// </summary>
	internal class StatUniTxDescriptor : EnumDescriptor<StatUniTx, byte>
	{
		/// <summary>
		/// The trailing false goes to EnumDescriptor unchanged; the entries themselves come from
		/// GetEntries.
		/// </summary>
		public StatUniTxDescriptor() : base("StatUniTx", "Stat Uni Tx", "Statistic elements for the 'UniTx' group", Categories.Statistics, false) { }

		/// <summary>
		/// Builds a new array on each call, so changing a returned array does not affect what the
		/// next caller receives.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// Codes run from 0x00 to 0x13 without gaps, covering byte, frame, size-bucket, pause,
			// drop and collision counters, then jump to the shared 0xFF entry.
			return new EnumEntryDescriptor<byte>[]
			{
				new EnumEntryDescriptor<byte>("None", "None", "Common to all groups, this indicates 'not processed'", (byte)0x00),
				new EnumEntryDescriptor<byte>("Bytes", "Bytes", "Number of bytes successfully transmitted", (byte)0x01),
				new EnumEntryDescriptor<byte>("Frames", "Frames", "Number of packets transmitted (Unicast + Multiccast + Broadcast)", (byte)0x02),
				new EnumEntryDescriptor<byte>("UnicastFrames", "Unicast Frames", "Number of Unicast frames transmitted", (byte)0x03),
				new EnumEntryDescriptor<byte>("MulticastFrames", "Multicast Frames", "Number of Multicast frames transmitted", (byte)0x04),
				new EnumEntryDescriptor<byte>("BroadcastFrames", "Broadcast Frames", "Number of Broadcast frames transmitted", (byte)0x05),
				new EnumEntryDescriptor<byte>("Tx64ByteFrames", "Tx64 Byte Frames", "Number of 64 byte packets transmitted", (byte)0x06),
				new EnumEntryDescriptor<byte>("Tx65_127ByteFrames", "Tx65_127 Byte Frames", "Number of packets transmitted with size 65 to 127 bytes", (byte)0x07),
				new EnumEntryDescriptor<byte>("Tx128_255ByteFrames", "Tx128_255 Byte Frames", "Number of packets transmitted with size 128 to 255 bytes", (byte)0x08),
				new EnumEntryDescriptor<byte>("Tx256_511ByteFrames", "Tx256_511 Byte Frames", "Number of packets transmitted with size 256 to 511 bytes", (byte)0x09),
				new EnumEntryDescriptor<byte>("Tx511_1023ByteFrames", "Tx511_1023 Byte Frames", "Number of packets transmitted with size 512 to 1023 bytes", (byte)0x0A),
				new EnumEntryDescriptor<byte>("Tx1024_1518ByteFrames", "Tx1024_1518 Byte Frames", "Number of packets transmitted with size 1024 to 1518 bytes", (byte)0x0B),
				new EnumEntryDescriptor<byte>("Greater1518ByteFrames", "Greater1518 Byte Frames", "Number of packets transmitted with size greater than 1518 bytes", (byte)0x0C),
				new EnumEntryDescriptor<byte>("PauseFrames", "Pause Frames", "Pause frames transmitted", (byte)0x0D),
				new EnumEntryDescriptor<byte>("DroppedBytes", "Dropped Bytes", "Bytes dropped", (byte)0x0E),
				new EnumEntryDescriptor<byte>("DroppedFrames", "Dropped Frames", "Frames dropped", (byte)0x0F),
				new EnumEntryDescriptor<byte>("CollisionSingle", "Collision Single", "Single collisions", (byte)0x10),
				new EnumEntryDescriptor<byte>("CollisionMulti", "Collision Multi", "Multiple collisions", (byte)0x11),
				new EnumEntryDescriptor<byte>("CollisionLate", "Collision Late", "Late collisions", (byte)0x12),
				new EnumEntryDescriptor<byte>("CollisionExcessive", "Collision Excessive", "Excessive collisions", (byte)0x13),
				new EnumEntryDescriptor<byte>("All", "All", "Common to all groups, this indicates 'report all stats in this group'", (byte)0xFF),
			};
		}
	}
	#endregion

	#region StatEponLifTx Descriptor
	/// <summary>
	/// Same pattern for the EponLifTx group, with a shorter code range.
	/// </summary>
	internal class StatEponLifTxDescriptor : EnumDescriptor<StatEponLifTx, byte>
	{
		/// <summary>
		/// Registered in the same Statistics category as the UniTx group.
		/// </summary>
		public StatEponLifTxDescriptor() : base("StatEponLifTx", "Stat EPON Lif Tx", "Statistic elements for the 'EponLifTx' group", Categories.Statistics, false) { }

		/// <summary>
		/// Like the UniTx list, a fresh array is returned on every call.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// Codes 0x01 to 0x07 cover traffic counters and laser readings, with the shared 0x00
			// and 0xFF entries on either side.
			return new EnumEntryDescriptor<byte>[]
			{
				new EnumEntryDescriptor<byte>("None", "None", "Common to all groups, this indicates 'not processed'", (byte)0x00),
				new EnumEntryDescriptor<byte>("Bytes", "Bytes", "Bytes Transmitted by the Line Coder", (byte)0x01),
				new EnumEntryDescriptor<byte>("Frames", "Frames", "Frames Transmitted", (byte)0x02),
				new EnumEntryDescriptor<byte>("FecBlk", "Fec Blk", "FEC Blocks transmitted", (byte)0x03),
				new EnumEntryDescriptor<byte>("LaserPower", "Laser Power", "Laser power", (byte)0x04),
				new EnumEntryDescriptor<byte>("LaserVcc", "Laser Vcc", "Laser VCC", (byte)0x05),
				new EnumEntryDescriptor<byte>("LaserBias", "Laser Bias", "Laser bias", (byte)0x06),
				new EnumEntryDescriptor<byte>("LaserTemp", "Laser Temp", "Laser temperature", (byte)0x07),
				new EnumEntryDescriptor<byte>("All", "All", "Common to all groups, this indicates 'report all stats in this group'", (byte)0xFF),
			};
		}
	}
	#endregion
}
