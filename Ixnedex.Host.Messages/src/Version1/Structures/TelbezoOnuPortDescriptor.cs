using System.Collections.Generic;

using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures {
	/// <summary>
	/// Maps TELBEZO ONU port names to 16-bit values. Value 0 is the EPON port and 1 and 2 are the user
	/// ports.
	/// </summary>
	class TelbezoOnuPortDescriptor : Ixnedex.Host.MessageFramework.EnumDescriptor<TelbezoOnuPort, ushort> {
		public TelbezoOnuPortDescriptor() : base("TelbezoOnuPort", "Telbezo ONU Port", "TELBEZO labelled ONU ports", Categories.Telbezo, false) {}
		public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries() {
			return new EnumEntryDescriptor<ushort>[] {
				new EnumEntryDescriptor<ushort>("Epon", "EPON", "EPON Port", 0),
				new EnumEntryDescriptor<ushort>("User1", "User1", "User Port (UNI) 1", 1),
				new EnumEntryDescriptor<ushort>("User2", "User2", "User Port (UNI) 2", 2)
			};
				
		}
	}

} // namespace
