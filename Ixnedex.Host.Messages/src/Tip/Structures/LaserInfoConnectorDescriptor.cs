/*
 * Supplies the message framework with metadata for the LaserInfoConnector enum, which is stored as
 * a byte. It gives a name, display name, description and category for the enum itself, plus one
 * entry for each listed connector. Each entry pairs an identifier, a display name with spaces, a
 * description and the byte value taken from the enum member.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class LaserInfoConnectorDescriptor : EnumDescriptor<LaserInfoConnector, byte>
	{
		/// <summary>
		/// Passes the enum's name, display name and description, places it under
		/// Categories.OltLowLevel and passes false for the last base argument.
		/// </summary>
		public LaserInfoConnectorDescriptor()
			: base("LaserInfoConnector", "Laser Info Connector", "Laser info: indicates the optical or electrical cable connector provided as the media interface", Categories.OltLowLevel, false)
		{
		}

		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// A new array of 16 entries is built on each call. Values come from casting the enum
			// members, so array order does not set them, and an enum member left out of this list
			// gets no entry.
			return new EnumEntryDescriptor<byte>[]
			{
				new EnumEntryDescriptor<byte>("NotSpecified", "Not Specified", "Unknown or unspecified", (byte)LaserInfoConnector.NotSpecified),
				new EnumEntryDescriptor<byte>("SC", "S C", "SC", (byte)LaserInfoConnector.SC),
				new EnumEntryDescriptor<byte>("FiberChannelStyle1Copper", "Fiber Channel Style1 Copper", "Fiber Channel Style 1 copper connector", (byte)LaserInfoConnector.FiberChannelStyle1Copper),
				new EnumEntryDescriptor<byte>("FiberChannelStyle2Copper", "Fiber Channel Style2 Copper", "Fiber Channel Style 2 copper connector", (byte)LaserInfoConnector.FiberChannelStyle2Copper),
				new EnumEntryDescriptor<byte>("Bnc", "Bnc", "BNC", (byte)LaserInfoConnector.Bnc),
				new EnumEntryDescriptor<byte>("FiberChannelCoaxHeaders", "Fiber Channel Coax Headers", "Fiber Channel coaxial headers", (byte)LaserInfoConnector.FiberChannelCoaxHeaders),
				new EnumEntryDescriptor<byte>("FiberJack", "Fiber Jack", "FiberJack", (byte)LaserInfoConnector.FiberJack),
				new EnumEntryDescriptor<byte>("LC", "L C", "LC", (byte)LaserInfoConnector.LC),
				new EnumEntryDescriptor<byte>("MTRJ", "M T R J", "MT-RJ", (byte)LaserInfoConnector.MTRJ),
				new EnumEntryDescriptor<byte>("MU", "M U", "MU", (byte)LaserInfoConnector.MU),
				new EnumEntryDescriptor<byte>("SG", "S G", "SG", (byte)LaserInfoConnector.SG),
				new EnumEntryDescriptor<byte>("OpticalPigtail", "Optical Pigtail", "Optical pigtail", (byte)LaserInfoConnector.OpticalPigtail),
				new EnumEntryDescriptor<byte>("MpoParallelOptic", "Mpo Parallel Optic", "MPO Parallel Optic", (byte)LaserInfoConnector.MpoParallelOptic),
				new EnumEntryDescriptor<byte>("HssdcII", "Hssdc I I", "HSSDC II", (byte)LaserInfoConnector.HssdcII),
				new EnumEntryDescriptor<byte>("CopperPigtail", "Copper Pigtail", "Copper pigtail", (byte)LaserInfoConnector.CopperPigtail),
				new EnumEntryDescriptor<byte>("RJ45", "R J45", "RJ45", (byte)LaserInfoConnector.RJ45),
			};
		}
	}
}
