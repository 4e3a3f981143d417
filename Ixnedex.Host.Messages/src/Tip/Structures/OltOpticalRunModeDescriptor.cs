/*
 * Describes the OltOpticalRunMode enum to the message framework under the OltLowLevel category,
 * giving each byte value a name, display name and description.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class OltOpticalRunModeDescriptor : EnumDescriptor<OltOpticalRunMode, byte>
	{
		public OltOpticalRunModeDescriptor() :
			base("OltOpticalRunMode",
				 "OLT Optical Run Mode",
				 "Modes of operation for optical power monitoring feature",
				 Categories.OltLowLevel,
				 false)
		{ }

		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// The five modes use consecutive byte values 0 through 4, with Off as 0; a new array
			// is returned on every call.
			return new []
			{
				new EnumEntryDescriptor<byte>("Off", "Off", "Suspends collection of rx power and idle power statistics", (byte)0),
				new EnumEntryDescriptor<byte>("On", "On", "Starts collection of rx power and idle stats over the entire range of links", (byte)1),
				new EnumEntryDescriptor<byte>("NoIdle", "No Idle", "Stops collection of rx idle power - useful if you want to use the rx idle power for something else", (byte)2),
				new EnumEntryDescriptor<byte>("Idle", "Idle", "Only rx idle power is monitored", (byte)3),
				new EnumEntryDescriptor<byte>("Single", "Single", "Collects rx power for a single link continuously", (byte)4),
			};
		}
	}
}
