using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{

	/// <summary>
	/// This is descriptor class for the OnuVendorTypes.
	/// </summary>
	internal class OnuVendorTypesDescriptor : EnumDescriptor<OnuVendorTypes, UInt16>
	{
        /// <summary>
        /// The trailing true flag is passed to the base descriptor; the entry values below are
        /// single bits, so they can be combined as flags.
        /// </summary>
        public OnuVendorTypesDescriptor() : base("OnuVendorTypes", @"ONU Vendor Types", @"ONU vendor types", Categories.OnuManagement, true)
		{
		}

        public override IEnumerable<EnumEntryDescriptor<UInt16>> GetEntries()
        {
			// Each value is a distinct power of two (1, 2, 4, 8, 16), so one UInt16 can hold any
			// mix; for example 5 means Ixnedex plus KTExtInterop.
			EnumEntryDescriptor<UInt16>[] entries = new EnumEntryDescriptor<UInt16>[5];
        	
            entries[0] = new EnumEntryDescriptor<UInt16>("Ixnedex", @"Ixnedex", @"Ixnedex", 1);
            entries[1] = new EnumEntryDescriptor<UInt16>("Interop", @"Interop", @"Interop", 2);
            entries[2] = new EnumEntryDescriptor<UInt16>("KTExtInterop", @"K T Ext Interop", @"KT extended interop", 4);
            entries[3] = new EnumEntryDescriptor<UInt16>("Velbenex", @"Velbenex", @"Velbenex", 8);
            entries[4] = new EnumEntryDescriptor<UInt16>("Lorretor", @"Lorretor", @"LORRETOR", 16);
        	return entries;

		}
	}
}
