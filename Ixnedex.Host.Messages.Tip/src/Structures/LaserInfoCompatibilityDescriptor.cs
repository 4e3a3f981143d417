/*
 * Describes a 64-bit bit-set field of transceiver compatibility to the message framework by
 * overriding the EnumDescriptor members for LaserInfoCompatibility with ulong values. The text
 * properties give the field its identifier, display name and help text. Category files it under
 * the same Categories member as the other six laser info descriptors in this folder. Flags reports
 * it as a bit set, and GetEntries supplies one named single-bit entry per interface, medium,
 * technology, reach or protocol. No member holds state; each returns constants, so the descriptor
 * can be read in any order and any number of times.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Internal and sealed, so only this assembly can reach it and nothing can derive from it to
	/// change the table; the ulong type argument must be wide enough for the entry values below,
	/// which reach bit 62.
	/// </summary>
	internal sealed class LaserInfoCompatibilityDescriptor : EnumDescriptor<LaserInfoCompatibility, ulong>
	{
		/// <summary>
		/// Spelled exactly like the described enum type's name, LaserInfoCompatibility.
		/// </summary>
		public override string ShortName
		{
			get { return "LaserInfoCompatibility"; }
		}

		/// <summary>
		/// The same words as ShortName with a space before each capital letter after the first;
		/// every entry's second argument in this folder follows that rule, so runs of capitals
		/// split into single letters and digits stay on the preceding word, e.g. "TxTechLongwaveLL"
		/// becomes "Tx Tech Longwave L L" and "Eth1000BaseSX" becomes "Eth1000 Base S X".
		/// </summary>
		public override string LongName
		{
			get { return "Laser Info Compatibility"; }
		}

		public override string Description
		{
			get { return "Laser info: indicates which electronic or optical interfaces are supported by the transceiver"; }
		}

		/// <summary>
		/// Returns the same Categories member as the connector, diagnostic, option, transceiver
		/// type and rate descriptors in this folder, so all seven report one category.
		/// </summary>
		public override ICategory Category
		{
			get { return Categories.OltLowLevel; }
		}

		/// <summary>
		/// Returns true, and the table matches it: every entry value is a distinct power of two, so
		/// any combination is one ulong and splits back uniquely, e.g. 0x1000000000000001 is
		/// exactly TenGBaseSR (bit 60) plus FiberSpeed100MB (bit 0).
		/// </summary>
		public override bool Flags
		{
			get { return true; }
		}

		/// <summary>
		/// Each call allocates a fresh array of 56 entries, so no caller can alter a table another
		/// caller sees, at the cost of one allocation per call; entries are listed in ascending
		/// value order from bit 0 up to bit 62.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<ulong>> GetEntries()
		{
			// The literals are written with all 16 hex digits so a bit position can be read off
			// the digit column, e.g. 0x0000010000000000 has its 1 ten digits from the right, which
			// is bit 40, SonetOC3Short. Bits 1, 3, 5, 9, 16, 43, 47 and 63 have no entry, so those
			// bits in a value carry no name; a new entry has to take one of them, because reusing
			// a taken bit would make two names match the same bit.
			return new[]
			{
				new EnumEntryDescriptor<ulong>("FiberSpeed100MB", "Fiber Speed100 M B", "Fiber Channel speed: 100 MBytes/sec", 0x0000000000000001),
				new EnumEntryDescriptor<ulong>("FiberSpeed200MB", "Fiber Speed200 M B", "Fiber Channel speed: 200 MBytes/sec", 0x0000000000000004),
				new EnumEntryDescriptor<ulong>("FiberSpeed400MB", "Fiber Speed400 M B", "Fiber Channel speed: 400 MBytes/sec", 0x0000000000000010),
				new EnumEntryDescriptor<ulong>("FiberSpeed800MB", "Fiber Speed800 M B", "Fiber Channel speed: 800 MBytes/sec", 0x0000000000000040),
				new EnumEntryDescriptor<ulong>("FiberSpeed1200MB", "Fiber Speed1200 M B", "Fiber Channel speed: 1200 MBytes/sec", 0x0000000000000080),
				new EnumEntryDescriptor<ulong>("TxMediaSingleMode", "Tx Media Single Mode", "Fiber Channel trnasmission media: Single Mode (SM)", 0x0000000000000100),
				new EnumEntryDescriptor<ulong>("TxMediaMultimodeM5", "Tx Media Multimode M5", "Fiber Channel trnasmission media: Multimode, 50um (M5)", 0x0000000000000400),
				new EnumEntryDescriptor<ulong>("TxMediaMiltimodeM6", "Tx Media Miltimode M6", "Fiber Channel trnasmission media: Multimode, 62.5um (M6)", 0x0000000000000800),
				new EnumEntryDescriptor<ulong>("TxMediaVideoCoax", "Tx Media Video Coax", "Fiber Channel trnasmission media: Video Coax (TV)", 0x0000000000001000),
				new EnumEntryDescriptor<ulong>("TxMediaMiniCoax", "Tx Media Mini Coax", "Fiber Channel trnasmission media: Miniature Coax (MI)", 0x0000000000002000),
				new EnumEntryDescriptor<ulong>("TxMediaTwistedPair", "Tx Media Twisted Pair", "Fiber Channel trnasmission media: Twisted Pair (TP)", 0x0000000000004000),
				new EnumEntryDescriptor<ulong>("TxMediaTwinAxialPair", "Tx Media Twin Axial Pair", "Fiber Channel trnasmission media: Twin Axial Pair (TW)", 0x0000000000008000),
				new EnumEntryDescriptor<ulong>("TxTechCopperFCBaseT", "Tx Tech Copper F C Base T", "Fiber Channel transmitter technology: Copper PC-BaseT", 0x0000000000020000),
				new EnumEntryDescriptor<ulong>("TxTechCopperPassive", "Tx Tech Copper Passive", "Fiber Channel transmitter technology: Copper passive", 0x0000000000040000),
				new EnumEntryDescriptor<ulong>("TxTechCopperActive", "Tx Tech Copper Active", "Fiber Channel transmitter technology: Copper active", 0x0000000000080000),
				new EnumEntryDescriptor<ulong>("TxTechLongwaveLL", "Tx Tech Longwave L L", "Fiber Channel transmitter technology: Longwave laser (LL)", 0x0000000000100000),
				new EnumEntryDescriptor<ulong>("TxTechShortwaveWithOfc", "Tx Tech Shortwave With Ofc", "Fiber Channel transmitter technology: Shortwave laser with OFC (SL)", 0x0000000000200000),
				new EnumEntryDescriptor<ulong>("TxTechShortwaveNoOfc", "Tx Tech Shortwave No Ofc", "Fiber Channel transmitter technology: Shortwave laser w/o OFC (SN)", 0x0000000000400000),
				new EnumEntryDescriptor<ulong>("TxTechElectricalIntraEnclosure", "Tx Tech Electrical Intra Enclosure", "Fiber Channel transmitter technology: Electrical intra-enclosure (EL)", 0x0000000000800000),
				new EnumEntryDescriptor<ulong>("TxTechElectricalInterEnclosure", "Tx Tech Electrical Inter Enclosure", "Fiber Channel transmitter technology: Electrical inter-enclosure (EL)", 0x0000000001000000),
				new EnumEntryDescriptor<ulong>("TxTechLongwaveLC", "Tx Tech Longwave L C", "Fiber Channel transmitter technology: Longwave laser (LC)", 0x0000000002000000),
				new EnumEntryDescriptor<ulong>("TxTechShortwaveLinearRx", "Tx Tech Shortwave Linear Rx", "Fiber Channel transmitter technology: Shortwave laser, linear Rx (SA)", 0x0000000004000000),
				new EnumEntryDescriptor<ulong>("FiberDistanceMedium", "Fiber Distance Medium", "Fiber Channel link length: medium distance (M)", 0x0000000008000000),
				new EnumEntryDescriptor<ulong>("FiberDistanceLong", "Fiber Distance Long", "Fiber Channel link length: long distance (L)", 0x0000000010000000),
				new EnumEntryDescriptor<ulong>("FiberDistanceIntermediate", "Fiber Distance Intermediate", "Fiber Channel link length: intermediate distance (I)", 0x0000000020000000),
				new EnumEntryDescriptor<ulong>("FiberDistanceShort", "Fiber Distance Short", "Fiber Channel link length: short distance (S)", 0x0000000040000000),
				new EnumEntryDescriptor<ulong>("FiberDistanceVeryLong", "Fiber Distance Very Long", "Fiber Channel link length: very long distance (V)", 0x0000000080000000),
				new EnumEntryDescriptor<ulong>("Eth1000BaseSX", "Eth1000 Base S X", "Ethernet: 1000BASE-SX", 0x0000000100000000),
				new EnumEntryDescriptor<ulong>("Eth1000BaseLX", "Eth1000 Base L X", "Ethernet: 1000BASE-LX", 0x0000000200000000),
				new EnumEntryDescriptor<ulong>("Eth1000BaseCX", "Eth1000 Base C X", "Ethernet: 1000BASE-CX", 0x0000000400000000),
				new EnumEntryDescriptor<ulong>("Eth1000BaseT", "Eth1000 Base T", "Ethernet: 1000BASE-T", 0x0000000800000000),
				new EnumEntryDescriptor<ulong>("Eth100BaseLX", "Eth100 Base L X", "Ethernet: 100BASE-LX/LX10", 0x0000001000000000),
				new EnumEntryDescriptor<ulong>("Eth100BaseFX", "Eth100 Base F X", "Ethernet: 100BASE-FX", 0x0000002000000000),
				new EnumEntryDescriptor<ulong>("EthBaseBX10", "Eth Base B X10", "Ethernet: BASE-BX10", 0x0000004000000000),
				new EnumEntryDescriptor<ulong>("EthBasePX", "Eth Base P X", "Ethernet: BASE-PX", 0x0000008000000000),
				new EnumEntryDescriptor<ulong>("SonetOC3Short", "Sonet O C3 Short", "SONET: OC-3, short reach", 0x0000010000000000),
				new EnumEntryDescriptor<ulong>("SonetOC3Intermediate", "Sonet O C3 Intermediate", "SONET: OC-3, single mode, intermediate reach", 0x0000020000000000),
				new EnumEntryDescriptor<ulong>("SonetOC3Long", "Sonet O C3 Long", "SONET: OC-3, single mode, long reach", 0x0000040000000000),
				new EnumEntryDescriptor<ulong>("SonetOC12Short", "Sonet O C12 Short", "SONET: OC-12, short reach", 0x0000100000000000),
				new EnumEntryDescriptor<ulong>("SonetOC12Intermediate", "Sonet O C12 Intermediate", "SONET: OC-12, single mode, intermediate reach", 0x0000200000000000),
				new EnumEntryDescriptor<ulong>("SonetOC12Long", "Sonet O C12 Long", "SONET: OC-12, single mode, long reach", 0x0000400000000000),
				new EnumEntryDescriptor<ulong>("SonetOC48Short", "Sonet O C48 Short", "SONET: OC-48, short reach", 0x0001000000000000),
				new EnumEntryDescriptor<ulong>("SonetOC48Intermediate", "Sonet O C48 Intermediate", "SONET: OC-48, intermediate reach", 0x0002000000000000),
				new EnumEntryDescriptor<ulong>("SonetOC48Long", "Sonet O C48 Long", "SONET: OC-48, long reach", 0x0004000000000000),
				new EnumEntryDescriptor<ulong>("SonetReachSpecifierBit2", "Sonet Reach Specifier Bit2", "SONET: reach speciefier bit 2", 0x0008000000000000),
				new EnumEntryDescriptor<ulong>("SonetReachSpecifierBit1", "Sonet Reach Specifier Bit1", "SONET: reach speciefier bit 1", 0x0010000000000000),
				new EnumEntryDescriptor<ulong>("SonetOC192Short", "Sonet O C192 Short", "SONET: OC-192, short reach", 0x0020000000000000),
				new EnumEntryDescriptor<ulong>("EsconSmf", "Escon Smf", "ESCON: ESCON SMF, 1310nm Laser", 0x0040000000000000),
				new EnumEntryDescriptor<ulong>("EsconMmf", "Escon Mmf", "ESCON: ESCON MMF, 1310nm LED", 0x0080000000000000),
				new EnumEntryDescriptor<ulong>("Infiniband1XCopperPassive", "Infiniband1 X Copper Passive", "Infiniband: 1X Copper Passive", 0x0100000000000000),
				new EnumEntryDescriptor<ulong>("Infiniband1XCopperActive", "Infiniband1 X Copper Active", "Infiniband: 1X Copper Active", 0x0200000000000000),
				new EnumEntryDescriptor<ulong>("Infiniband1XLX", "Infiniband1 X L X", "Infiniband: 1X LX", 0x0400000000000000),
				new EnumEntryDescriptor<ulong>("Infiniband1XSX", "Infiniband1 X S X", "Infiniband: 1X SX", 0x0800000000000000),
				new EnumEntryDescriptor<ulong>("TenGBaseSR", "Ten G Base S R", "10G Ethernet: 10G Base-SR", 0x1000000000000000),
				new EnumEntryDescriptor<ulong>("TenGBaseLR", "Ten G Base L R", "10G Ethernet: 10G Base-LR", 0x2000000000000000),
				new EnumEntryDescriptor<ulong>("TenGBaseLrm", "Ten G Base Lrm", "10G Ethernet: 10G Base-LRM", 0x4000000000000000),
			};
		}
	}
}
