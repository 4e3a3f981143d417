using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures {
	//Statistic elements for the 'AppCapture' group
	class StatAppCaptureDescriptor : EnumDescriptor<StatAppCapture, byte> {
		public StatAppCaptureDescriptor()
			: base("StatAppCapture", "Stat App Capture", "Statistic elements for the 'AppCapture' group", Categories.Statistics, false) {
		}

		/// <summary>
		/// 0x00 and 0xFF are shared by every group, so new statistics must take values between
		/// them.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries() {
			return new EnumEntryDescriptor<byte>[] {
				new EnumEntryDescriptor<byte>("None", "None", "Common to all groups, this indicates 'not processed'", 0x00),
				new EnumEntryDescriptor<byte>("FramesCaptured", "Frames Captured", "Total number of frames captured", 0x01),
				new EnumEntryDescriptor<byte>("All", "All", "Common to all groups, this indicates 'report all stats in this group'", 0xFF),

			};
		}
	}
}
