/*
 * Describes the one-byte LaserInfoConnector field to the message framework, with the same name,
 * display name, help text and category members as the other laser info descriptors here. Flags is
 * false, and GetEntries returns a table of 16 connector codes.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal sealed class LaserInfoConnectorDescriptor : EnumDescriptor<LaserInfoConnector, byte>
	{
		public override string ShortName
		{
			get { return "LaserInfoConnector"; }
		}

		public override string LongName
		{
			get { return "Laser Info Connector"; }
		}

		public override string Description
		{
			get { return "Laser info: indicates the optical or electrical cable connector provided as the media interface"; }
		}

		public override ICategory Category
		{
			get { return Categories.OltLowLevel; }
		}

		/// <summary>
		/// False: the byte holds one code, not a bit set, so 0x07 means LC alone and not bits 0, 1
		/// and 2 together, which would be SC, FiberChannelStyle1Copper and Bnc.
		/// </summary>
		public override bool Flags
		{
			get { return false; }
		}

		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// Codes run 0x00 to 0x0c, then jump to 0x20 through 0x22, so a byte in 0x0d to 0x1f or
			// above 0x22 matches no entry. A zeroed field maps to NotSpecified.
			return new[]
			{
				new EnumEntryDescriptor<byte>("NotSpecified", "Not Specified", "Unknown or unspecified", 0x00),
				new EnumEntryDescriptor<byte>("SC", "S C", "SC", 0x01),
				new EnumEntryDescriptor<byte>("FiberChannelStyle1Copper", "Fiber Channel Style1 Copper", "Fiber Channel Style 1 copper connector", 0x02),
				new EnumEntryDescriptor<byte>("FiberChannelStyle2Copper", "Fiber Channel Style2 Copper", "Fiber Channel Style 2 copper connector", 0x03),
				new EnumEntryDescriptor<byte>("Bnc", "Bnc", "BNC", 0x04),
				new EnumEntryDescriptor<byte>("FiberChannelCoaxHeaders", "Fiber Channel Coax Headers", "Fiber Channel coaxial headers", 0x05),
				new EnumEntryDescriptor<byte>("FiberJack", "Fiber Jack", "FiberJack", 0x06),
				new EnumEntryDescriptor<byte>("LC", "L C", "LC", 0x07),
				new EnumEntryDescriptor<byte>("MTRJ", "M T R J", "MT-RJ", 0x08),
				new EnumEntryDescriptor<byte>("MU", "M U", "MU", 0x09),
				new EnumEntryDescriptor<byte>("SG", "S G", "SG", 0x0a),
				new EnumEntryDescriptor<byte>("OpticalPigtail", "Optical Pigtail", "Optical pigtail", 0x0b),
				new EnumEntryDescriptor<byte>("MpoParallelOptic", "Mpo Parallel Optic", "MPO Parallel Optic", 0x0c),
				new EnumEntryDescriptor<byte>("HssdcII", "Hssdc I I", "HSSDC II", 0x20),
				new EnumEntryDescriptor<byte>("CopperPigtail", "Copper Pigtail", "Copper pigtail", 0x21),
				new EnumEntryDescriptor<byte>("RJ45", "R J45", "RJ45", 0x22),
			};
		}
	}
}
