/*
 * Describes the Telbezo21IadOperation enum to the message framework as 32-bit values, giving each
 * of its three listed operations a name, display name and description.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	class Telbezo21IadOperationDescriptor : EnumDescriptor<Telbezo21IadOperation, UInt32>
	{
		public Telbezo21IadOperationDescriptor()
			: base("Telbezo21IadOperation",
			"TELBEZO 2.1 IAD Operation", "TELBEZO 2.1 IAD Operation", Categories.Telbezo, false)
		{
		}

		/// <summary>
		/// A new array is built on each call; the stored numbers come from casting the enum
		/// members, so they follow the enum's own definition.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<UInt32>> GetEntries()
		{
			return new EnumEntryDescriptor<UInt32>[] {
                new EnumEntryDescriptor<UInt32>("ReRegister","ReRegister",
					"Re-Register for softswitch platform", ((UInt32)Telbezo21IadOperation.ReRegister)),
				new EnumEntryDescriptor<UInt32>("Logout","Logout",
					"Logout from softswitch platform", ((UInt32)Telbezo21IadOperation.Logout)),
				new EnumEntryDescriptor<UInt32>("Reset","Reset",
					"Reset, only for voice module", ((UInt32)Telbezo21IadOperation.Reset))
            };
		}
	}
}
