/*
 * Describes the byte-backed TelbezoVersion enum for the message framework. It has two entries,
 * TELBEZO 2.1 with wire value 33 and TELBEZO 2.0 with wire value 32, listed in that order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

#pragma warning disable 1591

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class TelbezoVersionDescriptor : EnumDescriptor<TelbezoVersion, byte>
	{
		
		public TelbezoVersionDescriptor() : 
				base("TelbezoVersion", "TELBEZO Version", "TELBEZO Version", Categories.Telbezo, false)
		{
		}
		
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			return new EnumEntryDescriptor<byte>[] {
					new EnumEntryDescriptor<byte>("Telbezo21", "Telbezo21", "TELBEZO 2.1", 33),
					new EnumEntryDescriptor<byte>("Telbezo20", "Telbezo20", "TELBEZO 2.0", 32)};
		}
	}
}
