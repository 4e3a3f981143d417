/*
 * Describes the TelbezoLeafManagementObject enumeration to the message framework as 16-bit values,
 * giving each member a name, display text and numeric code.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	internal class TelbezoLeafManagementObjectDescriptor : EnumDescriptor<TelbezoLeafManagementObject, UInt16>
	{
		public TelbezoLeafManagementObjectDescriptor()
			: base("TelbezoLeafManagementObject", "TELBEZO Leaf Management Object", "", Categories.Misc, false)
		{
		}

		public override IEnumerable<EnumEntryDescriptor<UInt16>> GetEntries()
		{
			// Four entries with the UInt16 codes 1 to 4, listed in ascending code order. The
			// unchecked casts only state the constant's type.
			EnumEntryDescriptor<UInt16>[] enumEntryDescriptors = new EnumEntryDescriptor<UInt16>[4];
			enumEntryDescriptors[0] = new EnumEntryDescriptor<UInt16>("Port", "Port", "", unchecked((UInt16)1));
			enumEntryDescriptors[1] = new EnumEntryDescriptor<UInt16>("Card", "Card", "", unchecked((UInt16)2));
			enumEntryDescriptors[2] = new EnumEntryDescriptor<UInt16>("Llid", "LLID", "", unchecked((UInt16)3));
			enumEntryDescriptors[3] = new EnumEntryDescriptor<UInt16>("PonIF", "PON I/F", "", unchecked((UInt16)4));
			return enumEntryDescriptors;
		}
	}
}
