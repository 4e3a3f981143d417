/*
 * Describes the byte-backed OnuRstpPortState enum for the message framework, in the Rstp category.
 * GetEntries builds a fresh array of seven named entries, each with a display name, a description
 * and a byte value.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// This is descriptor class for the OnuRstpPortState.
	/// </summary>
	internal class OnuRstpPortStateDescriptor : EnumDescriptor<OnuRstpPortState, byte>
	{
        public OnuRstpPortStateDescriptor() : base("OnuRstpPortState", @"ONU Rstp Port State", @"RSTP port states", Categories.Rstp, false)
		{
		}

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
			// The array length must equal the number of entries filled in below; adding an eighth
			// state without raising the length throws IndexOutOfRangeException.
			EnumEntryDescriptor<byte>[] entries = new EnumEntryDescriptor<byte>[7];
        	
            // Each array index equals its byte value, so entries[5] maps byte 5 to Forwarding; 0
            // is reserved for an invalid state.
            entries[0] = new EnumEntryDescriptor<byte>("Invalid", @"Invalid", @"State is invalid -- should never get here", 0);
            entries[1] = new EnumEntryDescriptor<byte>("Disabled", @"Disabled", @"RSTP port disabled", 1);
            entries[2] = new EnumEntryDescriptor<byte>("Blocking", @"Blocking", @"RSTP port is blocking", 2);
            entries[3] = new EnumEntryDescriptor<byte>("Listening", @"Listening", @"RSTP port is listening", 3);
            entries[4] = new EnumEntryDescriptor<byte>("Learning", @"Learning", @"RSTP port is learning", 4);
            entries[5] = new EnumEntryDescriptor<byte>("Forwarding", @"Forwarding", @"RSTP port is forwarding", 5);
            entries[6] = new EnumEntryDescriptor<byte>("Broken", @"Broken", @"RSTP port is broken", 6);
        	return entries;

		}
	}
}
