/*
 * Builds an option whose type is Pad and defers all packing and unpacking to the base class.
 */
using System.IO;

namespace FrameLib {
	public class FlBootpPadOption : FlBootpOptionBase {
		public FlBootpPadOption()
			: base() {
			Type = FlBootpOptionType.Pad;
		}

		public FlBootpPadOption(BinaryReader b)
			: this() {
			// Reads from the stream only after the chained constructor has set Type to Pad.
			Unpack(b);
		}

		public override void Pack(BinaryWriter b) {
			base.Pack(b);
		}

		public override void Unpack(BinaryReader b) {
			base.Unpack(b);
		}
	}
}
