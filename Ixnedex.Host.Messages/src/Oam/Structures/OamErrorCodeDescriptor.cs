/*
 * Describes the OamErrorCode enumeration to the message framework as byte-sized values, giving
 * each entry a programmatic name, a display name, an empty description and its byte value.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	#region OamErrorCodeDescriptor
	/*************************
	 * Begin Descriptor
	 ***************************/	
	internal class OamErrorCodeDescriptor : EnumDescriptor<OamErrorCode, Byte>
	{
		public OamErrorCodeDescriptor() : 
			base("OamErrorCode", "OAM Error Code", "", Categories.Misc, false)
		{ }
		public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
		{
			// The nine codes run without gaps from 0x80 (NoError) to 0x88 (SystemBusy), so every
			// listed value has its high bit set and a byte below 0x80 matches no entry here.
			return new EnumEntryDescriptor<Byte>[] 
			{
				new EnumEntryDescriptor<Byte>("NoError", "No Error", "", 0x80),
				new EnumEntryDescriptor<Byte>("Undetermined", "Undetermined", "", 0x81),
				new EnumEntryDescriptor<Byte>("Unsupported", "Unsupported", "", 0x82),
				new EnumEntryDescriptor<Byte>("Overflow", "Overflow", "", 0x83),
				new EnumEntryDescriptor<Byte>("TooLong", "Too Long", "", 0x84),
				new EnumEntryDescriptor<Byte>("ToBeContinued", "To Be Continued", "", 0x85),
				new EnumEntryDescriptor<Byte>("BadParameters", "Bad Parameters", "", 0x86),
				new EnumEntryDescriptor<Byte>("NoResources", "No Resources", "", 0x87),
				new EnumEntryDescriptor<Byte>("SystemBusy", "System Busy", "", 0x88),
			};
		}
	}
	#endregion
}
