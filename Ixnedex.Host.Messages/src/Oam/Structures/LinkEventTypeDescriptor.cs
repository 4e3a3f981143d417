/*
 * Names the byte values of LinkEventType for the message framework, pairing each value with a
 * display name.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Oam.Structures
{
	internal class LinkEventTypeDescriptor : EnumDescriptor<LinkEventType, byte>
	{
		public LinkEventTypeDescriptor()
			: base("LinkEventType", "Link Event Type", "", Categories.Misc, false)
		{
		}


		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// Values 0 to 4 are contiguous, then the list jumps to 254; bytes 5 to 253 and 255
			// have no named entry in this list.
			return new[] { new EnumEntryDescriptor<byte>("End", "End", "", 0),
						   new EnumEntryDescriptor<byte>("ErroredSymbolPeriod", "Errored Symbol Period", "", 1),
						   new EnumEntryDescriptor<byte>("ErroredFrame", "Errored Frame", "", 2),
						   new EnumEntryDescriptor<byte>("ErroredFramePeriod", "Errored Frame Period", "", 3),
						   new EnumEntryDescriptor<byte>("ErroredFrameSecondsSummary", "Errored Frame Seconds Summary", "", 4),
						   new EnumEntryDescriptor<byte>("OrganizationSpecific", "Organization Specific", "", 254) };
		}
	}

}
