/*
 * Capability record nested in the ONU capabilities reply. It holds the ONU type, llidCount,
 * protection type, ponIfPort, slotNum, a counted array of TelbezoInterfaceInfo entries and a
 * batteryBackup flag.
 */
using Utilities;
using AutoPacker;

namespace OltMessages
{
	public class TelbezoOnuCapabilities21 : AutoPackable
	{
		[MessageField(PackAttributes.AutoObject)]
		public TelbezoOnuType type;

		[MessageField(PackAttributes.AutoObject)]
		public byte llidCount;

		[MessageField(PackAttributes.AutoObject)]
		public TelbezoProtectionType protectionType;

		[MessageField(PackAttributes.AutoObject)]
		public byte ponIfPort;

		[MessageField(PackAttributes.AutoObject)]
		public byte slotNum;

		[MessageField(PackAttributes.ArrayCount | PackAttributes.AutoObject)]
		public byte interfaceCount;

		/// <summary>
		/// Null until assigned; interfaceCount is its count.
		/// </summary>
		[MessageField(PackAttributes.AutoObject)]
		public TelbezoInterfaceInfo[] interfaces;

		[MessageField(PackAttributes.AutoObject)]
		public bool batteryBackup;
	}
}
