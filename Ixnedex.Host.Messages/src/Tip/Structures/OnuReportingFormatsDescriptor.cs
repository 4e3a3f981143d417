using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// The final base argument is true and the entry values are single bits (1, 2, 4, 8), so they
	/// are treated as flags that can be combined; 3, for example, selects Ixnedex and TELBEZO.
	/// </summary>
	internal class OnuReportingFormatsDescriptor : EnumDescriptor<OnuReportingFormats, byte>
	{
		public OnuReportingFormatsDescriptor()
			: base("OnuReportingFormats", "ONU Reporting Formats", "ONU reporting formats", Categories.OnuManagement, true)
		{  
		}
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			return new EnumEntryDescriptor<byte>[] {
				new EnumEntryDescriptor<byte>("Ixnedex", "Ixnedex", "Ixnedex", 1),
				new EnumEntryDescriptor<byte>("Telbezo", "Telbezo", "TELBEZO", 2),
				new EnumEntryDescriptor<byte>("Ntt", "Ntt", "NTT", 4),
				new EnumEntryDescriptor<byte>("Manual", "Manual", "Manual", 8)
			};
		}
	}
}
