/*
 * Describes the OpticalSleepFlags enum with uint entries Tx 1, Rx 2 and Serdes 4. Each entry is a
 * single distinct bit, so a value of 5 holds Tx and Serdes.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class OpticalSleepFlagsDescriptor : EnumDescriptor<OpticalSleepFlags, uint>
	{
		public OpticalSleepFlagsDescriptor() : base("OpticalSleepFlags", "Optical Sleep Flags", "", Categories.NetworkParams, true) { }

		public override IEnumerable<EnumEntryDescriptor<uint>> GetEntries()
		{
			return new EnumEntryDescriptor<uint>[] {
				new EnumEntryDescriptor<uint>("Tx", "Tx", "", 1u),
				new EnumEntryDescriptor<uint>("Rx", "Rx", "", 2u),
				new EnumEntryDescriptor<uint>("Serdes", "Serdes", "", 4u),
			};
		}
	}
}
