/*
 * Describes the two-byte LaserInfoOptions field as a bit set of implemented transceiver signals
 * and options, with the usual name, display name, help text and category members. GetEntries lists
 * eight single-bit entries across both bytes.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// The ushort type argument is needed because the top entries, 0x100 to 0x400, don't fit in a
	/// byte.
	/// </summary>
	internal sealed class LaserInfoOptionsDescriptor : EnumDescriptor<LaserInfoOptions, ushort>
	{
		public override string ShortName
		{
			get { return "LaserInfoOptions"; }
		}

		public override string LongName
		{
			get { return "Laser Info Options"; }
		}

		public override string Description
		{
			get { return "Laser info: specifies the options implemented in the transceiver"; }
		}

		public override ICategory Category
		{
			get { return Categories.OltLowLevel; }
		}

		/// <summary>
		/// True, so bits combine, e.g. 0x0218 is TxFaultImplemented, TxDisableImplemented and
		/// PowerLevel2 (0x08 + 0x10 + 0x200).
		/// </summary>
		public override bool Flags
		{
			get { return true; }
		}

		public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
		{
			// Named bits are 1 to 5 and 8 to 10; bits 0, 6, 7 and 11 to 15 have no entry.
			// LoSImplementedStandard and LoSImplementedInverted are separate bits, so nothing in
			// this table prevents both being set in one value.
			return new[]
			{
				new EnumEntryDescriptor<ushort>("LoSImplementedStandard", "Lo S Implemented Standard", "Loss of Signal implemented, signal as defined in SFP MSA", 0x02),
				new EnumEntryDescriptor<ushort>("LoSImplementedInverted", "Lo S Implemented Inverted", "Loss of Signal implemented, signal inverted from standard definition", 0x04),
				new EnumEntryDescriptor<ushort>("TxFaultImplemented", "Tx Fault Implemented", "TX_FAULT signal implemented", 0x08),
				new EnumEntryDescriptor<ushort>("TxDisableImplemented", "Tx Disable Implemented", "TX_DISABLE is implemented and disables the high-speed serial output", 0x10),
				new EnumEntryDescriptor<ushort>("RateSelectImplemented", "Rate Select Implemented", "RATE_SELECT functionality implemented", 0x20),
				new EnumEntryDescriptor<ushort>("LinearResceiverOutput", "Linear Resceiver Output", "Linear receiver output implemented", 0x100),
				new EnumEntryDescriptor<ushort>("PowerLevel2", "Power Level2", "Power level declaration -- 0 implies Power Level 1 requirements -- 1 implies Power Level 2", 0x200),
				new EnumEntryDescriptor<ushort>("CooledTransceiver", "Cooled Transceiver", "Cooled transceiver declaration -- 0 implies a conventional uncooled laser", 0x400),
			};
		}
	}
}
