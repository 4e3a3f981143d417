/*
 * Describes the TelbezoSoftwareDownloadDataType enumeration as byte values, giving each of its
 * three entries a name, a display name, an empty description and a value.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	#region TelbezoSoftwareDownloadDataTypeDescriptor
	/*************************
	 * Begin Descriptor
	 ***************************/	
	internal class TelbezoSoftwareDownloadDataTypeDescriptor : EnumDescriptor<TelbezoSoftwareDownloadDataType, Byte>
	{
		public TelbezoSoftwareDownloadDataTypeDescriptor() : 
			base("TelbezoSoftwareDownloadDataType", "TELBEZO Software Download Data Type", "", Categories.Misc, false)
		{ }
		public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
		{
			// Values start at 1 and run to 3 without gaps, so a zero byte or anything above 3
			// matches none of the listed entries.
			return new EnumEntryDescriptor<Byte>[] 
			{
				new EnumEntryDescriptor<Byte>("Tftp", "TFTP", "", 1),
				new EnumEntryDescriptor<Byte>("DataChecking", "Data Checking", "", 2),
				new EnumEntryDescriptor<Byte>("SWMirroring", "S/W Mirroring", "", 3),
			};
		}
	}
	#endregion
}
