/*
 * Lists the named values of the byte-backed RemoteLoopbackCommand enum for the message framework.
 * There are two entries: Enable, stored as 1, and Disable, stored as 2. A byte of 0 or above 2
 * therefore has no listed name.
 */
#pragma warning disable 1591 // Ignore missing XML Comment warnings

using System;
using Utilities;
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Oam.Structures
{ 
internal class RemoteLoopbackCommandDescriptor : EnumDescriptor<RemoteLoopbackCommand, System.Byte>
{
	public RemoteLoopbackCommandDescriptor()
		: base("RemoteLoopbackCommand", "Remote Loopback Command", "", Categories.Misc, false)
	{
	}

	public override IEnumerable<EnumEntryDescriptor<System.Byte>> GetEntries()
	{
		return new EnumEntryDescriptor<System.Byte>[]
		{
				new EnumEntryDescriptor<System.Byte>("Enable", "Enable", "", 1),
				new EnumEntryDescriptor<System.Byte>("Disable", "Disable", "", 2)
		};
	}
}

}
