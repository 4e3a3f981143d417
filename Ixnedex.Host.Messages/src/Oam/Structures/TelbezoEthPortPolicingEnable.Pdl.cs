/*
 * Describes the byte-backed Eth port policing enable enum to the message framework. Each of its
 * two entries is paired with a name, display text and raw byte value.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	#region Enum Descriptor
	
	[EnumDescriptorAttribute(typeof(TelbezoEthPortPolicingEnable))]
	internal class TelbezoEthPortPolicingEnableDescriptor : EnumDescriptor<TelbezoEthPortPolicingEnable, byte>
	{
		public TelbezoEthPortPolicingEnableDescriptor()
			: base(@"TelbezoEthPortPolicingEnable", "TELBEZO Eth Port Policing Enable", @"", Categories.Misc, false)
		{
		}
		
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// Disabled maps to byte 0x00 and Enabled to 0x01, and no other byte has an entry here.
			return new EnumEntryDescriptor<byte>[]
			{
				new EnumEntryDescriptor<byte>("Disabled", "Disabled", @"", 0x00),
				new EnumEntryDescriptor<byte>("Enabled", "Enabled", @"", 0x01),
			};
		}
	}
	
	#endregion
}
