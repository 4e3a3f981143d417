/*
 * Describes the one-byte LaserInfoExtTransceiverType field as a single code rather than a bit set,
 * with the usual name, display name, help text and category members. GetEntries lists eight
 * contiguous codes.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal sealed class LaserInfoExtTransceiverTypeDescriptor : EnumDescriptor<LaserInfoExtTransceiverType, byte>
	{
		public override string ShortName
		{
			get { return "LaserInfoExtTransceiverType"; }
		}

		public override string LongName
		{
			get { return "Laser Info Ext Transceiver Type"; }
		}

		public override string Description
		{
			get { return "Laser info: additional information about the transceiver"; }
		}

		public override ICategory Category
		{
			get { return Categories.OltLowLevel; }
		}

		/// <summary>
		/// False: the byte is one code, so 0x05 is ModDef5 and not TwoWireOnly (0x04) combined with
		/// ModDef1 (0x01).
		/// </summary>
		public override bool Flags
		{
			get { return false; }
		}

		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// The eight codes 0x00 to 0x07 are contiguous, with 0x04 named TwoWireOnly where the
			// neighbouring pattern would give a ModDef name; bytes above 0x07 match no entry.
			return new[]
			{
				new EnumEntryDescriptor<byte>("NotSpecified", "Not Specified", "GBIC definition not specified or not compliant with MOD_DEF", 0x00),
				new EnumEntryDescriptor<byte>("ModDef1", "Mod Def1", "GBIC is compliant with MOD_DEF 1", 0x01),
				new EnumEntryDescriptor<byte>("ModDef2", "Mod Def2", "GBIC is compliant with MOD_DEF 2", 0x02),
				new EnumEntryDescriptor<byte>("ModDef3", "Mod Def3", "GBIC is compliant with MOD_DEF 3", 0x03),
				new EnumEntryDescriptor<byte>("TwoWireOnly", "Two Wire Only", "GBIC/SFP function is defined by two-wire interface only", 0x04),
				new EnumEntryDescriptor<byte>("ModDef5", "Mod Def5", "GBIC is compliant with MOD_DEF 5", 0x05),
				new EnumEntryDescriptor<byte>("ModDef6", "Mod Def6", "GBIC is compliant with MOD_DEF 6", 0x06),
				new EnumEntryDescriptor<byte>("ModDef7", "Mod Def7", "GBIC is compliant with MOD_DEF 7", 0x07),
			};
		}
	}
}
