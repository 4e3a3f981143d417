/*
 * Describes the one-byte LaserInfoEnhancedOptions field as a bit set of optional transceiver
 * features, with the usual name, display name, help text and category members. GetEntries lists
 * seven single-bit entries.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal sealed class LaserInfoEnhancedOptionsDescriptor : EnumDescriptor<LaserInfoEnhancedOptions, byte>
	{
		public override string ShortName
		{
			get { return "LaserInfoEnhancedOptions"; }
		}

		public override string LongName
		{
			get { return "Laser Info Enhanced Options"; }
		}

		public override string Description
		{
			get { return "Laser info: optional digital diagnostic fatures implemented in the transceiver"; }
		}

		public override ICategory Category
		{
			get { return Categories.OltLowLevel; }
		}

		/// <summary>
		/// True, so bits combine, e.g. 0xF0 is SoftRxLoS, SoftTxFault, SoftTxDisable and
		/// AlarmWarningFlags together (0x10 + 0x20 + 0x40 + 0x80).
		/// </summary>
		public override bool Flags
		{
			get { return true; }
		}

		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// Bits 1 through 7 each have a name and bit 0 has none, so any odd byte carries one
			// unnamed bit.
			return new[]
			{
				new EnumEntryDescriptor<byte>("RateSelect", "Rate Select", "Optional Rate Select control implemented per SFF-8431", 0x02),
				new EnumEntryDescriptor<byte>("AppSelect", "App Select", "Optional Application Select control implemented per SFF-8079", 0x04),
				new EnumEntryDescriptor<byte>("SoftRateSelect", "Soft Rate Select", "Optional soft RATE_SELECT control and monitoring implemented", 0x08),
				new EnumEntryDescriptor<byte>("SoftRxLoS", "Soft Rx Lo S", "Optional soft RX_LOS monitoring implemented", 0x10),
				new EnumEntryDescriptor<byte>("SoftTxFault", "Soft Tx Fault", "Optional soft TX_FAULT monitoring implemented", 0x20),
				new EnumEntryDescriptor<byte>("SoftTxDisable", "Soft Tx Disable", "Optional soft TX_DISABLE control and monitoring implemented", 0x40),
				new EnumEntryDescriptor<byte>("AlarmWarningFlags", "Alarm Warning Flags", "Optional alarm/warning flags implemented for all monitored quantities", 0x80),
			};
		}
	}
}
