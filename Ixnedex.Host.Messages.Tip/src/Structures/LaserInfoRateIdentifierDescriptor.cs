/*
 * Describes the one-byte LaserInfoRateIdentifier field as a single code, with the usual name,
 * display name, help text and category members. GetEntries lists five contiguous codes.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal sealed class LaserInfoRateIdentifierDescriptor : EnumDescriptor<LaserInfoRateIdentifier, byte>
	{
		public override string ShortName
		{
			get { return "LaserInfoRateIdentifier"; }
		}

		public override string LongName
		{
			get { return "Laser Info Rate Identifier"; }
		}

		public override string Description
		{
			get { return "Laser info: optional industry standard definitions of Rate_Select or Application_Select behavior"; }
		}

		public override ICategory Category
		{
			get { return Categories.OltLowLevel; }
		}

		/// <summary>
		/// False: 0x03 is the single code Sff8431RxAndTx, not Sff8079 (0x01) combined with
		/// Sff8431RxOnly (0x02).
		/// </summary>
		public override bool Flags
		{
			get { return false; }
		}

		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// Codes 0x00 to 0x04 are contiguous; any byte above 0x04 matches no entry.
			return new[]
			{
				new EnumEntryDescriptor<byte>("Unspecified", "Unspecified", "Unspecified", 0x00),
				new EnumEntryDescriptor<byte>("Sff8079", "Sff8079", "Reserved for SFF-8079 (4/2/1G Rate_Select & AS0/AS1)", 0x01),
				new EnumEntryDescriptor<byte>("Sff8431RxOnly", "Sff8431 Rx Only", "Reserved for SFF-8431 (8/4/2G Rx Rate_Select only)", 0x02),
				new EnumEntryDescriptor<byte>("Sff8431RxAndTx", "Sff8431 Rx And Tx", "Reserved for SFF-8431 (8/4/2G Rx Independant Rx & Tx Rate_Select)", 0x03),
				new EnumEntryDescriptor<byte>("Sff8431TxOnly", "Sff8431 Tx Only", "Reserved for SFF-8431 (8/4/2G Tx Rate_Select only)", 0x04),
			};
		}
	}
}
