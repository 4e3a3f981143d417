/*
 * Describes the ushort-backed TekLeafAction enumeration as a list of named entries under the Misc
 * category. The constructor passes the type name, a spaced display name, an empty description,
 * Categories.Misc and false to the EnumDescriptor base. GetEntries then supplies one entry per
 * action, each pairing an internal name with its display text and numeric code. The descriptor
 * holds no fields of its own, so every call to GetEntries rebuilds the list from the literals
 * below.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures {
	/// <summary>
	/// A representation of TEK OBJECT Leaf Action
	/// </summary>
	internal class TekLeafActionDescriptor : EnumDescriptor<TekLeafAction, ushort> {
		/// <summary>
		/// A basic constructor for the TekLeafActionDescriptor structure descriptor, copies information from the widget
		/// </summary>
		public TekLeafActionDescriptor()
			: base("TekLeafAction", "Tek Leaf Action", "", Categories.Misc, false) {
		}

		/// <summary>
		/// Gets an enumeration of enum entry descriptors representing each possible value that this value can take.
		/// </summary>
		/// <returns></returns>
		public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<ushort>> GetEntries() {
			// Each entry holds an internal name, a display name with spaces, an empty description
			// and a ushort code. The literals are int, so each one is cast to ushort to match the
			// generic argument. The codes form two unbroken runs. The first run is 1 through 12,
			// giving 12 entries. The second is 128 through 178, giving 51 entries, so there are 63
			// in all. Every code appears once and every internal name differs. A new action needs
			// a code that no entry below already uses. It also needs an internal name that is not
			// already taken.
			EnumEntryDescriptor<ushort>[] entries = new EnumEntryDescriptor<ushort>[] {
				
				// The following set of enumeration values describe their values in base 10
				new EnumEntryDescriptor<ushort>("StdMacInit", "Std MAC Init", "", (ushort)1),
				new EnumEntryDescriptor<ushort>("StdMacAddGroupAddr", "Std MAC Add Group Addr", "", (ushort)2),
				new EnumEntryDescriptor<ushort>("StdMacDelGroupAddr", "Std MAC Del Group Addr", "", (ushort)3),
				new EnumEntryDescriptor<ushort>("StdMacSelfTest", "Std MAC Self Test", "", (ushort)4),
				new EnumEntryDescriptor<ushort>("StdPhyAdminControl", "Std PHY Admin Control", "", (ushort)5),
				new EnumEntryDescriptor<ushort>("StdRptReset", "Std Rpt Reset", "", (ushort)6),
				new EnumEntryDescriptor<ushort>("StdRptInServiceTest", "Std Rpt In Service Test", "", (ushort)7),
				new EnumEntryDescriptor<ushort>("StdPortAdminCtrl", "Std Port Admin Ctrl", "", (ushort)8),
				new EnumEntryDescriptor<ushort>("StdMauReset", "Std MAU Reset", "", (ushort)9),
				new EnumEntryDescriptor<ushort>("StdMauAdminCtrl", "Std MAU Admin Ctrl", "", (ushort)10),
				new EnumEntryDescriptor<ushort>("StdAutoRenegotiate", "Std Auto Renegotiate", "", (ushort)11),
				new EnumEntryDescriptor<ushort>("StdAutoAdminCtrl", "Std Auto Admin Ctrl", "", (ushort)12),
				new EnumEntryDescriptor<ushort>("ClearDynLearnTbl", "Clear Dyn Learn Tbl", "", (ushort)128),
				new EnumEntryDescriptor<ushort>("AddStaticEntry", "Add Static Entry", "", (ushort)129),
				new EnumEntryDescriptor<ushort>("DelStaticEntry", "Del Static Entry", "", (ushort)130),
				new EnumEntryDescriptor<ushort>("ClearUpFilterTbl", "Clear Up Filter Tbl", "", (ushort)131),
				new EnumEntryDescriptor<ushort>("ClearDnFilterTbl", "Clear Dn Filter Tbl", "", (ushort)132),
				new EnumEntryDescriptor<ushort>("AddRule", "Add Rule", "", (ushort)133),
				new EnumEntryDescriptor<ushort>("DeleteRule", "Delete Rule", "", (ushort)134),
				new EnumEntryDescriptor<ushort>("ResetOnu", "Reset ONU", "", (ushort)135),
				new EnumEntryDescriptor<ushort>("ClearStats", "Clear Stats", "", (ushort)136),
				new EnumEntryDescriptor<ushort>("GetGpioConfig", "Get Gpio Config", "", (ushort)137),
				new EnumEntryDescriptor<ushort>("SetGpioConfig", "Set Gpio Config", "", (ushort)138),
				new EnumEntryDescriptor<ushort>("GetGpioValue", "Get Gpio Value", "", (ushort)139),
				new EnumEntryDescriptor<ushort>("SetGpioValue", "Set Gpio Value", "", (ushort)140),
				new EnumEntryDescriptor<ushort>("GetMdio", "Get Mdio", "", (ushort)141),
				new EnumEntryDescriptor<ushort>("SetMdio", "Set Mdio", "", (ushort)142),
				new EnumEntryDescriptor<ushort>("LoopbackEnable", "Loopback Enable", "", (ushort)143),
				new EnumEntryDescriptor<ushort>("LoopbackDisable", "Loopback Disable", "", (ushort)144),
				new EnumEntryDescriptor<ushort>("ClrUpClass", "Clr Up Class", "", (ushort)145),
				new EnumEntryDescriptor<ushort>("ClrDnClass", "Clr Dn Class", "", (ushort)146),
				new EnumEntryDescriptor<ushort>("SetQueueConfig", "Set Queue Config", "", (ushort)147),
				new EnumEntryDescriptor<ushort>("GetQueueConfig", "Get Queue Config", "", (ushort)148),
				new EnumEntryDescriptor<ushort>("EraseNvs", "Erase NVS", "", (ushort)149),
				new EnumEntryDescriptor<ushort>("SetIgmpConfig", "Set IGMP Config", "", (ushort)150),
				new EnumEntryDescriptor<ushort>("GetIgmpConfig", "Get IGMP Config", "", (ushort)151),
				new EnumEntryDescriptor<ushort>("GetIgmpGroupInfo", "Get IGMP Group Info", "", (ushort)152),
				new EnumEntryDescriptor<ushort>("DelIgmpGroup", "Del IGMP Group", "", (ushort)153),
				new EnumEntryDescriptor<ushort>("AddIgmpGroup", "Add IGMP Group", "", (ushort)154),
				new EnumEntryDescriptor<ushort>("SetQueueRateControl", "Set Queue Rate Control", "", (ushort)155),
				new EnumEntryDescriptor<ushort>("GetQueueRateControl", "Get Queue Rate Control", "", (ushort)156),
				new EnumEntryDescriptor<ushort>("SetPortRateControl", "Set Port Rate Control", "", (ushort)157),
				new EnumEntryDescriptor<ushort>("GetPortRateControl", "Get Port Rate Control", "", (ushort)158),
				new EnumEntryDescriptor<ushort>("SetPhyAddrMdio", "Set PHY Addr Mdio", "", (ushort)159),
				new EnumEntryDescriptor<ushort>("GetPhyAddrMdio", "Get PHY Addr Mdio", "", (ushort)160),
				new EnumEntryDescriptor<ushort>("NewAddRule", "New Add Rule", "", (ushort)161),
				new EnumEntryDescriptor<ushort>("OnuEnableUserTraffic", "ONU Enable User Traffic", "", (ushort)162),
				new EnumEntryDescriptor<ushort>("OnuDisableUserTraffic", "ONU Disable User Traffic", "", (ushort)163),
				new EnumEntryDescriptor<ushort>("SetDnBcastQueue", "Set Dn Bcast Queue", "", (ushort)164),
				new EnumEntryDescriptor<ushort>("GetDnBcastQueue", "Get Dn Bcast Queue", "", (ushort)165),
				new EnumEntryDescriptor<ushort>("SetOamRate", "Set OAM Rate", "", (ushort)166),
				new EnumEntryDescriptor<ushort>("GetOamRate", "Get OAM Rate", "", (ushort)167),
				new EnumEntryDescriptor<ushort>("SetLueField", "Set LUE Field", "", (ushort)168),
				new EnumEntryDescriptor<ushort>("GetLueField", "Get LUE Field", "", (ushort)169),
				new EnumEntryDescriptor<ushort>("GetLoadInfo", "Get Load Info", "", (ushort)170),
				new EnumEntryDescriptor<ushort>("NewDelRule", "New Del Rule", "", (ushort)171),
				new EnumEntryDescriptor<ushort>("ClearUpUserRules", "Clear Up User Rules", "", (ushort)172),
				new EnumEntryDescriptor<ushort>("ClearDnUserRules", "Clear Dn User Rules", "", (ushort)173),
				new EnumEntryDescriptor<ushort>("DeleteMcastDomainConfig", "Delete Mcast Domain Config", "", (ushort)174),
				new EnumEntryDescriptor<ushort>("DeleteMcastGroup", "Delete Mcast Group", "", (ushort)175),
				new EnumEntryDescriptor<ushort>("LaserTxPowerOff", "Laser Tx Power Off", "", (ushort)176),
				new EnumEntryDescriptor<ushort>("BcLaserPowerOff", "Bc Laser Power Off", "", (ushort)177),
				new EnumEntryDescriptor<ushort>("Sleep", "Sleep", "", (ushort)178),
			};

			// The array is returned as IEnumerable<EnumEntryDescriptor<ushort>>. Callers see the
			// entries in the order they are written above, ascending by code. A caller that casts
			// the result back to an array and edits it changes only that call's copy. The next
			// call to GetEntries builds a fresh array from the literals.
			return entries;
		}
	}
}
