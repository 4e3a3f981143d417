/*
 * Defines a fixed set of message categories, each pairing display names with a list of UInt16
 * message numbers and a list of structure types. Every category is a private nested class
 * implementing both ICategory and IDescribed, and one instance of each is built in a static field
 * when the Categories type is initialized. The public static properties hand out those instances
 * typed as ICategory, so a caller must cast to IDescribed to read ShortName, LongName and
 * Description. No category keeps state: each call to GetMessages or GetCustomTypes builds and
 * returns a new array.
 */
namespace Ixnedex.Host.Messages.Version1
{
	using System;
	using System.Collections.Generic;
	using Ixnedex.Host;
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages;
	using Ixnedex.Host.Messages.Version1.Structures;

	/// <summary>
	/// Holds the shared category instances and nothing else; it has no instance members. Each
	/// property name matches the ShortName of the category it returns, for example Telbezo returns
	/// the category whose ShortName is Telbezo. As listed, no message number appears in more than
	/// one category.
	/// </summary>
	public class Categories
	{
		/// <summary>
		/// Private, so code outside the class cannot create an instance, and nothing inside calls
		/// it; every use goes through the static properties.
		/// </summary>
		private Categories() { }


		/// <summary>
		/// Each getter returns the one instance stored in its field, so repeated reads give the
		/// same object and categories can be compared by reference. Nothing in this class reassigns
		/// the fields. There are 23 properties, one per nested category class.
		/// </summary>
		public static ICategory Alarms { get { return alarms; } }
		/// <summary>
		/// Classification and ClassificationObsolete are separate instances with disjoint numbers:
		/// 50, 51 and 52 appear only under ClassificationObsolete.
		/// </summary>
		public static ICategory Classification { get { return classification; } }
		public static ICategory ClassificationObsolete { get { return classificationObsolete; } }
		public static ICategory Telbezo { get { return telbezo; } }
		public static ICategory Developer { get { return developer; } }
		public static ICategory Igmp { get { return igmp; } }
		public static ICategory Layer3 { get { return layer3; } }
		public static ICategory Loopback { get { return loopback; } }
		public static ICategory Misc { get { return misc; } }
		public static ICategory NetworkParams { get { return networkParams; } }
		public static ICategory OltLowLevel { get { return oltLowLevel; } }
		public static ICategory OltManagement { get { return oltManagement; } }
		public static ICategory OnuLowLevel { get { return onuLowLevel; } }
		public static ICategory OnuManagement { get { return onuManagement; } }
		public static ICategory Orphan { get { return orphan; } }
		public static ICategory PortManagement { get { return portManagement; } }
		public static ICategory Pppoe { get { return pppoe; } }
		public static ICategory Rstp { get { return rstp; } }
		public static ICategory Security { get { return security; } }
		public static ICategory SlaControl { get { return slaControl; } }
		public static ICategory Statistics { get { return statistics; } }
		public static ICategory SwitchProvisioning { get { return switchProvisioning; } }
		public static ICategory Tftp { get { return tftp; } }


		/// <summary>
		/// Static initializers run once, in declaration order, during type initialization and
		/// before any getter reads a field. A getter therefore never sees null, even though the
		/// properties are declared above the fields. The fields use the private class types, but
		/// callers only ever receive them as ICategory.
		/// </summary>
		private static AlarmsCategory alarms = new AlarmsCategory();
		private static ClassificationCategory classification = new ClassificationCategory();
		private static ClassificationObsoleteCategory classificationObsolete = new ClassificationObsoleteCategory();
		private static TelbezoCategory telbezo = new TelbezoCategory();
		private static DeveloperCategory developer = new DeveloperCategory();
		private static IgmpCategory igmp = new IgmpCategory();
		private static Layer3Category layer3 = new Layer3Category();
		private static LoopbackCategory loopback = new LoopbackCategory();
		private static MiscCategory misc = new MiscCategory();
		private static NetworkParamsCategory networkParams = new NetworkParamsCategory();
		private static OltLowLevelCategory oltLowLevel = new OltLowLevelCategory();
		private static OltManagementCategory oltManagement = new OltManagementCategory();
		private static OnuLowLevelCategory onuLowLevel = new OnuLowLevelCategory();
		private static OnuManagementCategory onuManagement = new OnuManagementCategory();
		private static OrphanCategory orphan = new OrphanCategory();
		private static PortManagementCategory portManagement = new PortManagementCategory();
		private static PppoeCategory pppoe = new PppoeCategory();
		private static RstpCategory rstp = new RstpCategory();
		private static SecurityCategory security = new SecurityCategory();
		private static SlaControlCategory slaControl = new SlaControlCategory();
		private static StatisticsCategory statistics = new StatisticsCategory();
		private static SwitchProvisioningCategory switchProvisioning = new SwitchProvisioningCategory();
		private static TftpCategory tftp = new TftpCategory();


		/// <summary>
		/// Holds no fields, so its results never depend on earlier calls and one shared instance
		/// serves every caller. Being private and nested, the class cannot be named outside
		/// Categories.
		/// </summary>
		private class AlarmsCategory : ICategory, IDescribed
		{
			// IDescribed implementation

			public string ShortName { get { return "Alarms"; } }
			/// <summary>
			/// Same text as ShortName here; other categories use LongName for a spaced or
			/// capitalised form, as in OLT Low Level.
			/// </summary>
			public string LongName { get { return "Alarms"; } }
			/// <summary>
			/// Empty rather than null, so callers can concatenate or measure it without a null
			/// check; only Misc returns a non-empty Description.
			/// </summary>
			public string Description { get { return String.Empty; } }


			// ICategory implementation

			public IEnumerable<UInt16> GetMessages()
			{
				// A new array is built on each call, so a caller that sorts or changes the result
				// does not affect later calls. The seven numbers are ascending, as in every
				// category here; 32769 and 32791 are far above the rest but still fit UInt16,
				// whose range is 0 to 65535.
				return new UInt16[] {
					60, 61, 62, 64, 65, 32769, 
					32791 
				};
			}

			public IEnumerable<Type> GetCustomTypes()
			{
				// Eight types in alphabetical order; ArpOpCode, StatId and StatsThreshold sit
				// alongside the alarm structures in this list.
				return new Type[] {
					typeof(Alarm), 
					typeof(AlarmForOneEntity), 
					typeof(AlarmInfoBase), 
					typeof(AlarmInfoNonStat), 
					typeof(AlarmInfoStat), 
					typeof(ArpOpCode), 
					typeof(StatId), 
					typeof(StatsThreshold) 
				};
			}
		}

		private class ClassificationCategory : ICategory, IDescribed
		{
			// IDescribed implementation

			public string ShortName { get { return "Classification"; } }
			public string LongName { get { return "Classification"; } }
			public string Description { get { return String.Empty; } }


			// ICategory implementation

			public IEnumerable<UInt16> GetMessages()
			{
				// 38 ascending numbers; 32789 is the only one above 319.
				return new UInt16[] {
					28, 29, 35, 36, 37, 38, 39, 40, 
					41, 42, 43, 44, 48, 49, 53, 54, 
					63, 79, 80, 81, 89, 90, 125, 126, 
					127, 157, 158, 182, 183, 184, 250, 251, 
					252, 313, 314, 318, 319, 32789 
				};
			}

			public IEnumerable<Type> GetCustomTypes()
			{
				// 21 types in alphabetical order, which keeps the Olt-prefixed and Onu-prefixed
				// groups together, followed by the Pri, RuleOp and TosCos types.
				return new Type[] {
					typeof(OltBridgingType), 
					typeof(OltFieldSelect), 
					typeof(OltGlobalRuleParams), 
					typeof(OltGlobalRulesFlags), 
					typeof(OltPerRuleFlags), 
					typeof(OltRuleClause), 
					typeof(OltRuleCmd), 
					typeof(OltRuleEntry), 
					typeof(OltVlanTagAndTrans), 
					typeof(OnuForwardMode), 
					typeof(OnuGlobalRulesFlags), 
					typeof(OnuPerRuleFlags), 
					typeof(OnuRuleClause), 
					typeof(OnuRuleCmd), 
					typeof(OnuRuleEntry), 
					typeof(OnuRulePriority), 
					typeof(PriCopyPrec), 
					typeof(PriCopySelect), 
					typeof(PriSelect), 
					typeof(RuleOp), 
					typeof(TosCos) 
				};
			}
		}

		/// <summary>
		/// Carries only messages 50, 51 and 52 and contributes no types.
		/// </summary>
		private class ClassificationObsoleteCategory : ICategory, IDescribed
		{
			// IDescribed implementation

			public string ShortName { get { return "ClassificationObsolete"; } }
			/// <summary>
			/// ShortName has no spaces and matches the property name, while LongName puts the word
			/// Obsolete in parentheses.
			/// </summary>
			public string LongName { get { return "Classification (Obsolete)"; } }
			public string Description { get { return String.Empty; } }


			// ICategory implementation

			public IEnumerable<UInt16> GetMessages()
			{
				return new UInt16[] {
					50, 51, 52 
				};
			}

			public IEnumerable<Type> GetCustomTypes()
			{
				// An empty Type array, not null, so a caller iterating the types of every category
				// needs no special case here.
				return new Type[0];
			}
		}

		/// <summary>
		/// With 44 message numbers and 41 types, this is the largest category in the class on both
		/// counts.
		/// </summary>
		private class TelbezoCategory : ICategory, IDescribed
		{
			// IDescribed implementation

			public string ShortName { get { return "Telbezo"; } }
			public string LongName { get { return "Telbezo"; } }
			public string Description { get { return String.Empty; } }


			// ICategory implementation

			public IEnumerable<UInt16> GetMessages()
			{
				// 44 ascending numbers with gaps inside the 226 to 321 span. For example, 275 is
				// missing because OltManagement lists it, and 228 and 229 are missing because
				// NetworkParams lists them.
				return new UInt16[] {
					226, 230, 231, 232, 233, 234, 235, 236, 
					237, 270, 271, 272, 273, 274, 276, 277, 
					278, 279, 280, 281, 282, 283, 284, 285, 
					290, 291, 292, 293, 294, 295, 296, 299, 
					305, 306, 307, 308, 309, 310, 311, 320, 
					321, 569, 570, 32788 
				};
			}

			/// <summary>
			/// The ordering ignores case, which is why TelbezoOnuAuthRequestInfo follows
			/// TelbezoOnuAuthenticationType and precedes TelbezoOnuAutoCaps.
			/// </summary>
			public IEnumerable<Type> GetCustomTypes()
			{
				// Base types such as TelbezoMulticastGroupBase and TelbezoMulticastGroupListBase are
				// listed next to their variants, including the Unknown forms, so that a browser
				// shows the whole family together.
				return new Type[] {
					typeof(TelbezoDbaQueueSet), 
					typeof(TelbezoMulticastDa), 
					typeof(TelbezoMulticastDaSa), 
					typeof(TelbezoMulticastDaVid), 
					typeof(TelbezoMulticastGroupBase), 
					typeof(TelbezoMulticastGroupDa), 
					typeof(TelbezoMulticastGroupDaSa), 
					typeof(TelbezoMulticastGroupDaVid), 
					typeof(TelbezoMulticastGroupListBase), 
					typeof(TelbezoMulticastGroupListDa), 
					typeof(TelbezoMulticastGroupListDaSa), 
					typeof(TelbezoMulticastGroupListDaVid), 
					typeof(TelbezoMulticastGroupListUnknown), 
					typeof(TelbezoMulticastGroupUnknown), 
					typeof(TelbezoMulticastLabelType), 
					typeof(TelbezoOnuAuthenticationResultCode), 
					typeof(TelbezoOnuAuthenticationType), 
					typeof(TelbezoOnuAuthRequestInfo), 
					typeof(TelbezoOnuAuthRequestInfoLoid), 
					typeof(TelbezoOnuAuthRequestInfoNak), 
					typeof(TelbezoOnuAutoCaps), 
					typeof(TelbezoOnuCapabilitiesParams), 
					typeof(TelbezoOnuChipsetIdParams), 
					typeof(TelbezoOnuClassifClause), 
					typeof(TelbezoOnuClassifField), 
					typeof(TelbezoOnuClassifOperator), 
					typeof(TelbezoOnuClassifRule), 
					typeof(TelbezoOnuFecModeType), 
					typeof(TelbezoOnuFirmwareVersionParams), 
					typeof(TelbezoOnuMulticastSwitchingMode), 
					typeof(TelbezoOnuPort), 
					typeof(TelbezoOnuPortLabel), 
					typeof(TelbezoOnuPortVlanMode), 
					typeof(TelbezoOnuPortVlanTag), 
					typeof(TelbezoOnuPortVlanTlv), 
					typeof(TelbezoOnuPortVlanTranslate), 
					typeof(TelbezoOnuPortVlanTranslation), 
					typeof(TelbezoOnuPortVlanTransparent), 
					typeof(TelbezoOnuPortVlanUnknown), 
					typeof(TelbezoOnuSerialNumberParams), 
					typeof(TelbezoOnuServicesSupported) 
				};
			}
		}

		private class DeveloperCategory : ICategory, IDescribed
		{
			// IDescribed implementation

			public string ShortName { get { return "Developer"; } }
			public string LongName { get { return "Developer"; } }
			public string Description { get { return String.Empty; } }


			// ICategory implementation

			public IEnumerable<UInt16> GetMessages()
			{
				// Eight numbers from 139 to 341, mostly in adjacent pairs such as 139 and 140, 326
				// and 327, and 332 and 333.
				return new UInt16[] {
					139, 140, 223, 326, 327, 332, 333, 341 
				};
			}

			public IEnumerable<Type> GetCustomTypes()
			{
				// Four types in alphabetical order; OnuSingleQueueRate is listed here, not under
				// SlaControl or SwitchProvisioning.
				return new Type[] {
					typeof(DpReadResult), 
					typeof(LueDataPortTableSel), 
					typeof(LueRamNum), 
					typeof(OnuSingleQueueRate) 
				};
			}
		}

		private class IgmpCategory : ICategory, IDescribed
		{
			// IDescribed implementation

			public string ShortName { get { return "Igmp"; } }
			/// <summary>
			/// LongName is the upper-case IGMP, while ShortName keeps the Igmp spelling used for
			/// the property name.
			/// </summary>
			public string LongName { get { return "IGMP"; } }
			public string Description { get { return String.Empty; } }


			// ICategory implementation

			public IEnumerable<UInt16> GetMessages()
			{
				// 28 numbers. 536 and 537 stand apart from the 106 to 221 span, and 32784 is the
				// only value above 537.
				return new UInt16[] {
					106, 107, 137, 138, 148, 149, 150, 185, 
					186, 187, 188, 189, 190, 193, 211, 212, 
					213, 214, 215, 216, 217, 218, 219, 220, 
					221, 536, 537, 32784 
				};
			}

			public IEnumerable<Type> GetCustomTypes()
			{
				// The multicast group label types are listed under IGMP, while the TELBEZO multicast
				// types stay under Telbezo.
				return new Type[] {
					typeof(AutoIgmpFlags), 
					typeof(IgmpFifoStats), 
					typeof(IgmpForwardingStats), 
					typeof(IgmpOneGroupAddGet), 
					typeof(IgmpOneGroupLeave), 
					typeof(IgmpOneVlanStats), 
					typeof(IgmpStatsFlags), 
					typeof(IgmpStatsGenOrProc), 
					typeof(IgmpVlanStatsOneDir), 
					typeof(MulticastGroupLabelBase), 
					typeof(MulticastGroupLabelId), 
					typeof(MulticastGroupLabelNone), 
					typeof(MulticastGroupLabelUnknown), 
					typeof(MulticastGroupLabelVlanIpV4), 
					typeof(OltIgmpCacEntry), 
					typeof(OltIgmpFrmOpt), 
					typeof(OltIgmpFwdConPerDir), 
					typeof(OltIgmpFwdConPerOlt), 
					typeof(OltIgmpGroupFifoState), 
					typeof(OltIgmpJoinWay), 
					typeof(OltIgmpOneVlanFrameCopy), 
					typeof(OltIgmpOptions), 
					typeof(OltIgmpPerVlanOpt), 
					typeof(OltIgmpVlan), 
					typeof(OnuIgmpFwdWays), 
					typeof(OnuIgmpGroup), 
					typeof(OnuIgmpPortBitmap), 
					typeof(OnuIgmpSnoopingOpt), 
					typeof(OnuIgmpSnoopingPortCfg), 
					typeof(OnuIgmpUnknownLeaveForwarding), 
					typeof(OnuIgmpVlanGroupAction), 
					typeof(OnuOneIgmpVlan) 
				};
			}
		}

		/// <summary>
		/// Stateless like the others; it contributes messages and four Olt L3 types.
		/// </summary>
		private class Layer3Category : ICategory, IDescribed
		{
			// IDescribed implementation

			public string ShortName { get { return "Layer3"; } }
			public string LongName { get { return "Layer3"; } }
			public string Description { get { return String.Empty; } }


			// ICategory implementation

			public IEnumerable<UInt16> GetMessages()
			{
				// 16 numbers, four of them above 32767 (32775, 32776, 32785 and 32786), which is
				// more such values than any other category here.
				return new UInt16[] {
					159, 160, 166, 167, 172, 173, 174, 175, 
					176, 177, 178, 179, 32775, 32776, 32785, 32786 
				};
			}

			public IEnumerable<Type> GetCustomTypes()
			{
				return new Type[] {
					typeof(OltL3EntryData), 
					typeof(OltL3ExtendedOptions), 
					typeof(OltL3LinkEntries), 
					typeof(OltL3Mode) 
				};
			}
		}

		private class LoopbackCategory : ICategory, IDescribed
		{
			// IDescribed implementation

			public string ShortName { get { return "Loopback"; } }
			public string LongName { get { return "Loopback"; } }
			public string Description { get { return String.Empty; } }


			// ICategory implementation

			public IEnumerable<UInt16> GetMessages()
			{
				// Only three numbers; 82 is separate from the adjacent pair 25 and 26.
				return new UInt16[] {
					25, 26, 82 
				};
			}

			public IEnumerable<Type> GetCustomTypes()
			{
				// Seven types in alphabetical order, so ManualLoopbackParams comes last because it
				// lacks the Loopback prefix.
				return new Type[] {
					typeof(LoopbackDirection), 
					typeof(LoopbackLocation), 
					typeof(LoopbackOption), 
					typeof(LoopbackPayloadType), 
					typeof(LoopbackTestRequestParams), 
					typeof(LoopbackTestResult), 
					typeof(ManualLoopbackParams) 
				};
			}
		}

		/// <summary>
		/// The only category that contributes types but no messages, and the only one with a
		/// non-empty Description.
		/// </summary>
		private class MiscCategory : ICategory, IDescribed
		{
			// IDescribed implementation

			public string ShortName { get { return "Misc"; } }
			public string LongName { get { return "Miscellanious"; } }
			public string Description { get { return "Miscellanious types/messages"; } }


			// ICategory implementation

			public IEnumerable<UInt16> GetMessages()
			{
				// A zero-length array rather than null, so a caller merging message numbers across
				// categories gets nothing from Misc and needs no null check. Misc is the only
				// category with an empty message list.
				return new UInt16[] {
					
				};
			}

			public IEnumerable<Type> GetCustomTypes()
			{
				// 27 types in alphabetical order. This keeps the Tagged label family together,
				// including TaggedLabelBase and TaggedLabelUnknown, between PortLabel and
				// WellKnownOui.
				return new Type[] {
					typeof(Direction), 
					typeof(LogLink), 
					typeof(OltAppID), 
					typeof(OltQueueLabel), 
					typeof(OnuLinkQueueLabel), 
					typeof(OnuPortQueueLabel), 
					typeof(Oui), 
					typeof(PortLabel), 
					typeof(TaggedEmptyLabel), 
					typeof(TaggedLabel), 
					typeof(TaggedLabelBase), 
					typeof(TaggedLabelUnknown), 
					typeof(TaggedLueStatIDLabel), 
					typeof(TaggedOltAppLabel), 
					typeof(TaggedOltDestLabel), 
					typeof(TaggedOltDomainLabel), 
					typeof(TaggedOltLabel), 
					typeof(TaggedOltLinkLabel), 
					typeof(TaggedOltPathLabel), 
					typeof(TaggedOltPortLabel), 
					typeof(TaggedOltQueueLabel), 
					typeof(TaggedOnuLabel), 
					typeof(TaggedOnuLinkLabel), 
					typeof(TaggedOnuLinkQueueLabel), 
					typeof(TaggedOnuPortLabel), 
					typeof(TaggedOnuPortQueueLabel), 
					typeof(WellKnownOui) 
				};
			}
		}

		private class NetworkParamsCategory : ICategory, IDescribed
		{
			// IDescribed implementation

			public string ShortName { get { return "NetworkParams"; } }
			/// <summary>
			/// LongName adds a space between the two words of ShortName.
			/// </summary>
			public string LongName { get { return "Network Params"; } }
			public string Description { get { return String.Empty; } }


			// ICategory implementation

			public IEnumerable<UInt16> GetMessages()
			{
				// 18 ascending numbers beginning with the run 0 through 6, so 0 is a listed
				// message number here and not a placeholder.
				return new UInt16[] {
					0, 1, 2, 3, 4, 5, 6, 130, 
					131, 163, 164, 228, 229, 246, 247, 266, 
					267, 329 
				};
			}

			public IEnumerable<Type> GetCustomTypes()
			{
				// No custom types; callers receive an empty array.
				return new Type[0];
			}
		}

		private class OltLowLevelCategory : ICategory, IDescribed
		{
			// IDescribed implementation

			public string ShortName { get { return "OltLowLevel"; } }
			public string LongName { get { return "OLT Low Level"; } }
			public string Description { get { return String.Empty; } }


			// ICategory implementation

			public IEnumerable<UInt16> GetMessages()
			{
				// 15 numbers; 70 through 78 form an unbroken run of nine, and 32772 and 32774 are
				// the only values above 289.
				return new UInt16[] {
					70, 71, 72, 73, 74, 75, 76, 77, 
					78, 108, 222, 288, 289, 32772, 32774 
				};
			}

			public IEnumerable<Type> GetCustomTypes()
			{
				// Two types, both Olt-prefixed, in alphabetical order.
				return new Type[] {
					typeof(OltGpioPurpose), 
					typeof(OltLegacyGpioDir) 
				};
			}
		}

		private class OltManagementCategory : ICategory, IDescribed
		{
			// IDescribed implementation

			public string ShortName { get { return "OltManagement"; } }
			public string LongName { get { return "OLT Management"; } }
			public string Description { get { return String.Empty; } }


			// ICategory implementation

			public IEnumerable<UInt16> GetMessages()
			{
				// 19 numbers. 11 is missing from the 7 to 13 span because Tftp lists it, and 32768
				// is the smallest value above 32767 in any category.
				return new UInt16[] {
					7, 8, 9, 10, 12, 13, 168, 224, 
					225, 258, 259, 260, 261, 262, 263, 275, 
					301, 302, 32768 
				};
			}

			public IEnumerable<Type> GetCustomTypes()
			{
				// Six types in alphabetical order, with the two Mpcp types first.
				return new Type[] {
					typeof(MpcpGateInfo), 
					typeof(MpcpRegGateFlag), 
					typeof(MpcpRegGateMode), 
					typeof(OltInfo), 
					typeof(OltOneQueueConfig), 
					typeof(OltQueueSizeCount) 
				};
			}
		}

		/// <summary>
		/// Contributes message numbers only; its type list is empty.
		/// </summary>
		private class OnuLowLevelCategory : ICategory, IDescribed
		{
			// IDescribed implementation

			public string ShortName { get { return "OnuLowLevel"; } }
			public string LongName { get { return "ONU Low Level"; } }
			public string Description { get { return String.Empty; } }


			// ICategory implementation

			public IEnumerable<UInt16> GetMessages()
			{
				// 13 numbers, mostly in adjacent pairs such as 91 and 92; 558 stands well apart
				// from the rest.
				return new UInt16[] {
					91, 92, 93, 94, 98, 99, 102, 103, 
					143, 144, 303, 304, 558 
				};
			}

			public IEnumerable<Type> GetCustomTypes()
			{
				// Empty Type array, not null.
				return new Type[0];
			}
		}

		private class OnuManagementCategory : ICategory, IDescribed
		{
			// IDescribed implementation

			public string ShortName { get { return "OnuManagement"; } }
			public string LongName { get { return "ONU Management"; } }
			public string Description { get { return String.Empty; } }


			// ICategory implementation

			public IEnumerable<UInt16> GetMessages()
			{
				// 22 ascending numbers; 32770 is the only one above 169.
				return new UInt16[] {
					16, 17, 18, 19, 68, 69, 83, 87, 
					88, 118, 119, 136, 146, 147, 151, 152, 
					153, 154, 155, 156, 169, 32770 
				};
			}

			/// <summary>
			/// OnuInfoTlvTelbezo is listed here, not under Telbezo, so code that gathers Telbezo's
			/// types will not find it.
			/// </summary>
			public IEnumerable<Type> GetCustomTypes()
			{
				// OnuInfoExtensionIxnedex is named after this library's own namespace and is
				// grouped with the ONU info extension types.
				return new Type[] {
					typeof(LinkInformationBase), 
					typeof(OnuFieldSelector), 
					typeof(OnuInfoExtension), 
					typeof(OnuInfoExtensionIxnedex), 
					typeof(OnuInfoExtensionType), 
					typeof(OnuInfoExtensionUnknown), 
					typeof(OnuInfoTlv), 
					typeof(OnuInfoTlvTelbezo), 
					typeof(OnuInfoTlvUnknown), 
					typeof(OnuLaserCapabilities), 
					typeof(OnuQueueConfigGroup) 
				};
			}
		}

		private class OrphanCategory : ICategory, IDescribed
		{
			// IDescribed implementation

			public string ShortName { get { return "Orphan"; } }
			public string LongName { get { return "Orphan"; } }
			public string Description { get { return String.Empty; } }


			// ICategory implementation

			public IEnumerable<UInt16> GetMessages()
			{
				// Seven numbers from 238 to 248. Within that span, 240 and 241 belong to Rstp, and
				// 246 and 247 belong to NetworkParams.
				return new UInt16[] {
					238, 239, 242, 243, 244, 245, 248 
				};
			}

			public IEnumerable<Type> GetCustomTypes()
			{
				// Five types, all sharing the PassThrough prefix, in alphabetical order.
				return new Type[] {
					typeof(PassThroughAction), 
					typeof(PassThroughOverride), 
					typeof(PassThroughParams), 
					typeof(PassThroughStatsParams), 
					typeof(PassThroughStatsVlan) 
				};
			}
		}

		private class PortManagementCategory : ICategory, IDescribed
		{
			// IDescribed implementation

			public string ShortName { get { return "PortManagement"; } }
			public string LongName { get { return "Port Management"; } }
			public string Description { get { return String.Empty; } }


			// ICategory implementation

			public IEnumerable<UInt16> GetMessages()
			{
				// 14 numbers mostly in adjacent pairs, such as 14 and 15, 21 through 24, and 197
				// through 200.
				return new UInt16[] {
					14, 15, 21, 22, 23, 24, 128, 129, 
					161, 162, 197, 198, 199, 200 
				};
			}

			public IEnumerable<Type> GetCustomTypes()
			{
				// Nine types in alphabetical order.
				return new Type[] {
					typeof(FecMode), 
					typeof(MdiMode), 
					typeof(OnuAutoNegoCaps), 
					typeof(OnuMinMaxPri), 
					typeof(OnuPortCosTable), 
					typeof(OnuPortPriMapping), 
					typeof(OnuPriAndQueue), 
					typeof(OnuPriType), 
					typeof(PortSpeed) 
				};
			}
		}

		private class PppoeCategory : ICategory, IDescribed
		{
			// IDescribed implementation

			public string ShortName { get { return "Pppoe"; } }
			/// <summary>
			/// LongName repeats ShortName exactly, unlike Igmp, whose long form is upper case.
			/// </summary>
			public string LongName { get { return "Pppoe"; } }
			public string Description { get { return String.Empty; } }


			// ICategory implementation

			public IEnumerable<UInt16> GetMessages()
			{
				// Four consecutive numbers, 254 through 257.
				return new UInt16[] {
					254, 255, 256, 257 
				};
			}

			public IEnumerable<Type> GetCustomTypes()
			{
				return new Type[] {
					typeof(OltPppoeEntry), 
					typeof(OltPppoeMode) 
				};
			}
		}

		private class RstpCategory : ICategory, IDescribed
		{
			// IDescribed implementation

			public string ShortName { get { return "Rstp"; } }
			public string LongName { get { return "Rstp"; } }
			public string Description { get { return String.Empty; } }


			// ICategory implementation

			public IEnumerable<UInt16> GetMessages()
			{
				// Six numbers: 194 to 196 run together, while 240, 241 and 249 interleave with
				// Orphan's numbers.
				return new UInt16[] {
					194, 195, 196, 240, 241, 249 
				};
			}

			public IEnumerable<Type> GetCustomTypes()
			{
				return new Type[] {
					typeof(OnuRstpBridgeMode), 
					typeof(OnuRstpControlPort), 
					typeof(OnuRstpPortState), 
					typeof(OnuRstpStatusPort) 
				};
			}
		}

		private class SecurityCategory : ICategory, IDescribed
		{
			// IDescribed implementation

			public string ShortName { get { return "Security"; } }
			public string LongName { get { return "Security"; } }
			public string Description { get { return String.Empty; } }


			// ICategory implementation

			public IEnumerable<UInt16> GetMessages()
			{
				// Five numbers, two of which, 32771 and 32773, lie above 32767.
				return new UInt16[] {
					27, 66, 67, 32771, 32773 
				};
			}

			public IEnumerable<Type> GetCustomTypes()
			{
				// Empty Type array, not null.
				return new Type[0];
			}
		}

		private class SlaControlCategory : ICategory, IDescribed
		{
			// IDescribed implementation

			public string ShortName { get { return "SlaControl"; } }
			public string LongName { get { return "Sla Control"; } }
			public string Description { get { return String.Empty; } }


			// ICategory implementation

			public IEnumerable<UInt16> GetMessages()
			{
				// 24 ascending numbers, including the run 109 through 117.
				return new UInt16[] {
					84, 85, 100, 101, 104, 105, 109, 110, 
					111, 112, 113, 114, 115, 116, 117, 120, 
					121, 122, 132, 133, 170, 171, 180, 181 
				};
			}

			public IEnumerable<Type> GetCustomTypes()
			{
				// A single type; the array still has one element rather than being empty.
				return new Type[] {
					typeof(DelayMode) 
				};
			}
		}

		private class StatisticsCategory : ICategory, IDescribed
		{
			// IDescribed implementation

			public string ShortName { get { return "Statistics"; } }
			public string LongName { get { return "Statistics"; } }
			public string Description { get { return String.Empty; } }


			// ICategory implementation

			public IEnumerable<UInt16> GetMessages()
			{
				// Six numbers in adjacent pairs 58 and 59 and 134 and 135, plus 145 and 165.
				return new UInt16[] {
					58, 59, 134, 135, 145, 165 
				};
			}

			public IEnumerable<Type> GetCustomTypes()
			{
				// Four types in alphabetical order.
				return new Type[] {
					typeof(LinkStatisticsParams), 
					typeof(MpcpStatisticsParams), 
					typeof(PortStatisticsParams), 
					typeof(QueueStatistics) 
				};
			}
		}

		private class SwitchProvisioningCategory : ICategory, IDescribed
		{
			// IDescribed implementation

			public string ShortName { get { return "SwitchProvisioning"; } }
			public string LongName { get { return "Switch Provisioning"; } }
			public string Description { get { return String.Empty; } }


			// ICategory implementation

			public IEnumerable<UInt16> GetMessages()
			{
				// Six consecutive numbers, 201 through 206; Pppoe is the only other category whose
				// list has no gap.
				return new UInt16[] {
					201, 202, 203, 204, 205, 206 
				};
			}

			public IEnumerable<Type> GetCustomTypes()
			{
				// Ten types, all Onu-prefixed, in alphabetical order.
				return new Type[] {
					typeof(OnuEgressShaper), 
					typeof(OnuEgressShapingParams), 
					typeof(OnuIngressRateLevel), 
					typeof(OnuPortVlanMod), 
					typeof(OnuPortVlanOptions), 
					typeof(OnuPortVlanPolicy), 
					typeof(OnuPortVlanSingle), 
					typeof(OnuRateUnits), 
					typeof(OnuSchedAlgorithm), 
					typeof(OnuTrafficType) 
				};
			}
		}

		private class TftpCategory : ICategory, IDescribed
		{
			// IDescribed implementation

			public string ShortName { get { return "Tftp"; } }
			public string LongName { get { return "Tftp"; } }
			public string Description { get { return String.Empty; } }


			// ICategory implementation

			public IEnumerable<UInt16> GetMessages()
			{
				// Two numbers that sit inside spans otherwise held by other categories. 11 falls
				// between OltManagement's 10 and 12, and 20 falls between OnuManagement's 19 and
				// PortManagement's 21.
				return new UInt16[] {
					11, 20 
				};
			}

			public IEnumerable<Type> GetCustomTypes()
			{
				// Empty Type array, not null, like the other message-only categories.
				return new Type[0];
			}
		}

	}
}
