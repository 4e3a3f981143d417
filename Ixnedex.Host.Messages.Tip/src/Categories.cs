/*
 * Groups protocol message codes and their related structure types into twenty-four named
 * categories, all fixed at build time. A sealed holder class exposes one static ICategory property
 * per category. Each property returns a single private nested-class instance, created by a static
 * field initializer when the type is initialized. Every nested class answers with hard-coded data:
 * a short name, a long display name, a description, an array of ushort message codes and an array
 * of Type objects. Nothing here changes after initialization, so there is no required call order.
 * Each GetMessages or GetCustomTypes call builds a fresh array.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Cannot be instantiated or subclassed: it is sealed and has a private constructor. All access
    /// goes through the static properties. The concrete category classes are nested without an
    /// access modifier, which makes them private, so outside code only ever sees them as ICategory.
    /// </summary>
    public sealed class Categories
    {
        /// <summary>
        /// Has no access modifier, so it is private. This blocks `new Categories()` from outside
        /// and stops C# from supplying a public parameterless constructor.
        /// </summary>
        Categories()
        {
        }

        /// <summary>
        /// Reads the static field filled during type initialization, so every call returns the same
        /// AlarmsCategory reference. Callers can use reference equality to tell categories apart.
        /// The static type is ICategory, so the private nested class never leaks through the public
        /// surface.
        /// </summary>
        public static ICategory Alarms
        {
            get { return Categories.alarms; }
        }

        /// <summary>
        /// Same single-instance pattern as Alarms. The getter does no allocation and no work beyond
        /// a field read, so it is cheap to call repeatedly, for example inside a loop over all
        /// categories.
        /// </summary>
        public static ICategory Classification
        {
            get { return Categories.classification; }
        }

        /// <summary>
        /// Returns the one TelbezoCategory instance. Like every property here, the value cannot be
        /// null once type initialization has succeeded.
        /// </summary>
        public static ICategory Telbezo
        {
            get { return Categories.telbezo; }
        }

        /// <summary>
        /// If any static field initializer in this class throws, the first access to a property
        /// such as this one raises TypeInitializationException instead of returning a value. The
        /// nested constructors are parameterless and empty, so in practice initialization only
        /// allocates objects.
        /// </summary>
        public static ICategory Developer
        {
            get { return Categories.developer; }
        }

        public static ICategory Domain
        {
            get { return Categories.domain; }
        }

        public static ICategory Igmp
        {
            get { return Categories.igmp; }
        }

        public static ICategory Layer3
        {
            get { return Categories.layer3; }
        }

        /// <summary>
        /// The property name LinkState equals this category's ShortName, while its LongName adds a
        /// space ("Link State"). Code that matches on names should pick one of the two strings and
        /// use it consistently.
        /// </summary>
        public static ICategory LinkState
        {
            get { return Categories.linkState; }
        }

        public static ICategory Loopback
        {
            get { return Categories.loopback; }
        }

        /// <summary>
        /// Returns the only category in this class whose GetMessages list is empty. It still counts
        /// as a category, so code iterating the properties must handle a category that contributes
        /// no message codes.
        /// </summary>
        public static ICategory Misc
        {
            get { return Categories.misc; }
        }

        public static ICategory NetworkParams
        {
            get { return Categories.networkParams; }
        }

        public static ICategory OltLowLevel
        {
            get { return Categories.oltLowLevel; }
        }

        public static ICategory OltManagement
        {
            get { return Categories.oltManagement; }
        }

        public static ICategory OnuLowLevel
        {
            get { return Categories.onuLowLevel; }
        }

        public static ICategory OnuManagement
        {
            get { return Categories.onuManagement; }
        }

        /// <summary>
        /// Returns the OrphanCategory instance. Its codes and types are listed like any other
        /// category, and nothing in this class treats it specially.
        /// </summary>
        public static ICategory Orphan
        {
            get { return Categories.orphan; }
        }

        public static ICategory PortManagement
        {
            get { return Categories.portManagement; }
        }

        public static ICategory Pppoe
        {
            get { return Categories.pppoe; }
        }

        public static ICategory Rstp
        {
            get { return Categories.rstp; }
        }

        public static ICategory Security
        {
            get { return Categories.security; }
        }

        public static ICategory SlaControl
        {
            get { return Categories.slaControl; }
        }

        public static ICategory Statistics
        {
            get { return Categories.statistics; }
        }

        public static ICategory SwitchProvisioning
        {
            get { return Categories.switchProvisioning; }
        }

        /// <summary>
        /// Last of the twenty-four properties, and it mirrors the field list below one-to-one. A
        /// new category needs a nested class, a static field and a property like this one; leaving
        /// out the property makes the category unreachable, because the nested classes are private.
        /// </summary>
        public static ICategory Tftp
        {
            get { return Categories.tftp; }
        }

        /// <summary>
        /// Each field holds the concrete nested type rather than ICategory. The properties above
        /// upcast when they return it. The fields are assigned only here by their initializers and
        /// never reassigned anywhere in this class, which is what makes the single-instance
        /// guarantee of the properties hold. Initializers run in textual order, but no instance
        /// depends on another, so the order has no effect.
        /// </summary>
        static AlarmsCategory alarms = new AlarmsCategory();
        static ClassificationCategory classification = new ClassificationCategory();
        static TelbezoCategory telbezo = new TelbezoCategory();
        static DeveloperCategory developer = new DeveloperCategory();
        static DomainCategory domain = new DomainCategory();
        static IgmpCategory igmp = new IgmpCategory();
        static Layer3Category layer3 = new Layer3Category();
        static LinkStateCategory linkState = new LinkStateCategory();
        static LoopbackCategory loopback = new LoopbackCategory();
        /// <summary>
        /// MiscCategory is created like the others even though its message list is empty. Its
        /// instance exists mainly to carry its type list and its non-empty Description.
        /// </summary>
        static MiscCategory misc = new MiscCategory();
        static NetworkParamsCategory networkParams = new NetworkParamsCategory();
        static OltLowLevelCategory oltLowLevel = new OltLowLevelCategory();
        static OltManagementCategory oltManagement = new OltManagementCategory();
        static OnuLowLevelCategory onuLowLevel = new OnuLowLevelCategory();
        static OnuManagementCategory onuManagement = new OnuManagementCategory();
        static OrphanCategory orphan = new OrphanCategory();
        static PortManagementCategory portManagement = new PortManagementCategory();
        static PppoeCategory pppoe = new PppoeCategory();
        static RstpCategory rstp = new RstpCategory();
        static SecurityCategory security = new SecurityCategory();
        static SlaControlCategory slaControl = new SlaControlCategory();
        static StatisticsCategory statistics = new StatisticsCategory();
        static SwitchProvisioningCategory switchProvisioning = new SwitchProvisioningCategory();
        /// <summary>
        /// Final field initializer. After this point the class holds no further mutable state, so
        /// concurrent readers of the properties see the same objects without any locking in this
        /// class.
        /// </summary>
        static TftpCategory tftp = new TftpCategory();

        /// <summary>
        /// Implements both ICategory and IDescribed with constant data. Because the class is
        /// private and only one instance is created, the values below are the entire identity of
        /// the Alarms category.
        /// </summary>
        class AlarmsCategory : ICategory, IDescribed
        {
            #region ICategory Members

            /// <summary>
            /// The short name and the long name are the same string for this category. Compare
            /// IgmpCategory, where they differ only in letter case.
            /// </summary>
            public string ShortName
            {
                get { return "Alarms"; }
            }

            /// <summary>
            /// Returned verbatim. Nothing here trims, localizes or caches the text; the literal is
            /// simply returned on every call.
            /// </summary>
            public string LongName
            {
                get { return "Alarms"; }
            }

            #endregion

            #region IDescribed Members

            /// <summary>
            /// Returns an empty string rather than null, so callers can concatenate or measure it
            /// without a null check. MiscCategory is the only category here whose Description is
            /// non-empty.
            /// </summary>
            public string Description
            {
                get { return ""; }
            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Builds a new six-element array on every call: 0x003C, 0x003D, 0x0174, 0x0175, 0x0176
            /// and 0x801A. The values are in strictly ascending order, so no code repeats within
            /// the list. Callers receive IEnumerable&lt;ushort&gt;, but the runtime object is a
            /// writable array. A caller that casts it back and edits it changes only its own copy.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                // Array creation happens inside the return expression, so there is no shared
                // backing field to protect. The cost is one small allocation per call, which
                // matters only if the method is called in a tight loop.
                return new ushort[]
                {
                    #region Auto Generated
                    0x003C,
                    0x003D,
                    0x0174,
                    0x0175,
                    0x0176,
                    0x801A,
                #endregion
                };

            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Returns nineteen Type objects: five Alarm* types followed by fourteen
            /// StatisticAlarm* types. Listing a type here does not load or validate it beyond what
            /// typeof already requires, so a missing type fails at build time rather than at run
            /// time.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                // Like GetMessages, this allocates a fresh array each time. A caller may sort or
                // filter the result freely without disturbing other callers.
                return new Type[]
                {
                    #region Auto Generated
                    typeof(Alarm),
                    typeof(AlarmForOneEntity),
                    typeof(AlarmInfoBase),
                    typeof(AlarmInfoNonStat),
                    typeof(AlarmInfoStat),
                    typeof(StatisticAlarmAdditionalInfoBase),
                    typeof(StatisticAlarmAdditionalInfoGpio),
                    typeof(StatisticAlarmAdditionalInfoSampleInterval),
                    typeof(StatisticAlarmAdditionalInfoSoak),
                    typeof(StatisticAlarmAdditionalInfoType),
                    typeof(StatisticAlarmAdditionalInfoUnknown),
                    typeof(StatisticAlarmInfoBase),
                    typeof(StatisticAlarmInfoDisabled),
                    typeof(StatisticAlarmInfoRange),
                    typeof(StatisticAlarmInfoTest),
                    typeof(StatisticAlarmInfoThreshold),
                    typeof(StatisticAlarmInfoThresholdSigned),
                    typeof(StatisticAlarmInfoUnknown),
                    typeof(StatisticAlarmType),
                    #endregion
                };
            }

            #endregion
        }
        /// <summary>
        /// Carries the largest code list in this class, fifty-eight entries running from 0x001C up
        /// to 0x8024. It also has fifty-nine Type objects, most of them OltRule* and OnuRule*
        /// types.
        /// </summary>
        class ClassificationCategory : ICategory, IDescribed
        {
            #region ICategory Members

            /// <summary>
            /// Short and long names are identical here. Code that shows LongName and code that keys
            /// on ShortName therefore see the same text for this category.
            /// </summary>
            public string ShortName
            {
                get { return "Classification"; }
            }

            public string LongName
            {
                get { return "Classification"; }
            }

            #endregion

            #region IDescribed Members

            /// <summary>
            /// Empty, like every category except Misc. A UI that hides blank descriptions will show
            /// nothing for this one.
            /// </summary>
            public string Description
            {
                get { return ""; }
            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// The entries are in strictly ascending order, so a duplicate would show up as a value
            /// equal to its neighbour. Nothing in this class sorts or searches the lists, though,
            /// so the order is only a convention for readers.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                // Three of the fifty-eight values (0x8015, 0x8022, 0x8024) sit far above the rest.
                // They are still ordinary ushort entries, and nothing here treats them separately.
                return new ushort[]
                {
                    #region Auto Generated
                    0x001C,
                    0x001D,
                    0x0025,
                    0x0026,
                    0x0027,
                    0x0028,
                    0x0029,
                    0x002A,
                    0x002B,
                    0x002C,
                    0x0030,
                    0x0031,
                    0x0035,
                    0x0036,
                    0x003F,
                    0x004F,
                    0x0050,
                    0x0051,
                    0x0059,
                    0x005A,
                    0x007D,
                    0x007E,
                    0x007F,
                    0x00B6,
                    0x00B7,
                    0x00B8,
                    0x0139,
                    0x013A,
                    0x013E,
                    0x013F,
                    0x0164,
                    0x0165,
                    0x0184,
                    0x0185,
                    0x018F,
                    0x0190,
                    0x0191,
                    0x0192,
                    0x0193,
                    0x0194,
                    0x01D3,
                    0x01D4,
                    0x01D5,
                    0x01D6,
                    0x01D7,
                    0x01D8,
                    0x0204,
                    0x0205,
                    0x0206,
                    0x0211,
                    0x0212,
                    0x0236,
                    0x0237,
                    0x0238,
                    0x0247,
                    0x8015,
                    0x8022,
                    0x8024,
                #endregion
                };

            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Returns the classification structure types. The twenty-three OltRuleAction* entries
            /// sit next to their OltRuleAction base entry, and the eight OltRuleFieldOperandValue*
            /// variants next to OltRuleFieldOperandValue.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                // A fresh array per call. Reordering it has no effect on later calls.
                return new Type[]
                {
                    #region Auto Generated
                    typeof(DestinationRuleBlockUsageLink),
                    typeof(DestRulesLink),
                    typeof(DestRulesPath),
                    typeof(DomainRulesMulticastLink),
                    typeof(DomainRulesMulticastPath),
                    typeof(OltBridgingConfigParams),
                    typeof(OltBridgingType),
                    typeof(OltFieldSelect),
                    typeof(OltGlobalRuleParams),
                    typeof(OltGlobalRulesFlags),
                    typeof(OltRuleAction),
                    typeof(OltRuleActionAddVlanTag),
                    typeof(OltRuleActionAndOutputField),
                    typeof(OltRuleActionCaptureToHost),
                    typeof(OltRuleActionClearAddVlan),
                    typeof(OltRuleActionClearCos),
                    typeof(OltRuleActionClearDeleteVlan),
                    typeof(OltRuleActionClearDiscardFlag),
                    typeof(OltRuleActionClearTos),
                    typeof(OltRuleActionCopyCos),
                    typeof(OltRuleActionCopyOutputField),
                    typeof(OltRuleActionDeleteVlanTag),
                    typeof(OltRuleActionIncrementStat),
                    typeof(OltRuleActionNoOperation),
                    typeof(OltRuleActionOrOutputField),
                    typeof(OltRuleActionSetCos),
                    typeof(OltRuleActionSetCosWithReplaceTag),
                    typeof(OltRuleActionSetDiscardFlag),
                    typeof(OltRuleActionSetMulticastLink),
                    typeof(OltRuleActionSetOutputField),
                    typeof(OltRuleActionSetQueue),
                    typeof(OltRuleActionSetTos),
                    typeof(OltRuleActionSetUnicastLink),
                    typeof(OltRuleActionUnknown),
                    typeof(OltRuleClause),
                    typeof(OltRuleCmd),
                    typeof(OltRuleEntry),
                    typeof(OltRuleFieldOperand),
                    typeof(OltRuleFieldOperandValue),
                    typeof(OltRuleFieldOperandValueVlan0Cos),
                    typeof(OltRuleFieldOperandValueVlan0CosAndVid),
                    typeof(OltRuleFieldOperandValueVlan0Tpid),
                    typeof(OltRuleFieldOperandValueVlan0Vid),
                    typeof(OltRuleFieldOperandValueVlan1Cos),
                    typeof(OltRuleFieldOperandValueVlan1CosAndVid),
                    typeof(OltRuleFieldOperandValueVlan1Tpid),
                    typeof(OltRuleFieldOperandValueVlan1Vid),
                    typeof(OltRuleOp),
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
                    #endregion
                };
            }

            #endregion
        }
        /// <summary>
        /// The category exposed by the Telbezo property. Its code list runs from 0x00E2 to 0x8014
        /// in ascending order, and its types all share the Telbezo prefix.
        /// </summary>
        class TelbezoCategory : ICategory, IDescribed
        {
            #region ICategory Members

            /// <summary>
            /// ShortName and LongName are both "Telbezo", matching the property name.
            /// </summary>
            public string ShortName
            {
                get { return "Telbezo"; }
            }

            public string LongName
            {
                get { return "Telbezo"; }
            }

            #endregion

            #region IDescribed Members

            /// <summary>
            /// Empty string, never null.
            /// </summary>
            public string Description
            {
                get { return ""; }
            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Contiguous runs such as 0x010C to 0x0112 and 0x0114 to 0x011D are written out one
            /// value per entry, not as ranges. A consumer testing membership must therefore match
            /// exact values.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                // The stray space before the comma after 0x0114 has no effect on the value. C#
                // ignores whitespace between an element and its separator.
                return new ushort[]
                {
                    #region Auto Generated
                    0x00E2,
                    0x00E3,
                    0x00E6,
                    0x00E7,
                    0x00E8,
                    0x00E9,
                    0x00EA,
                    0x00EB,
                    0x00EC,
                    0x00ED,
                    0x010C,
                    0x010D,
                    0x010E,
                    0x010F,
                    0x0110,
                    0x0111,
                    0x0112,
                    0x0114 ,
                    0x0115,
                    0x0116,
                    0x0117,
                    0x0118,
                    0x0119,
                    0x011A,
                    0x011B,
                    0x011C,
                    0x011D,
                    0x0125,
                    0x0126,
                    0x0127,
                    0x0128,
                    0x012B,
                    0x012C,
                    0x0131,
                    0x0132,
                    0x0133,
                    0x0134,
                    0x0135,
                    0x0136,
                    0x0137,
                    0x0140,
                    0x0141,
                    0x0142,
                    0x0143,
                    0x0144,
                    0x0145,
                    0x01A9,
                    0x01AA,
                    0x0239,
                    0x023A,
                    0x8014,
                #endregion
                };

            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Thirty-nine Telbezo* types. The Base/Unknown pairs, such as
            /// TelbezoMulticastGroupBase with TelbezoMulticastGroupUnknown, appear as separate
            /// entries, so each one is individually visible to whatever consumes this list.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                // A new array on each call, as in every other category.
                return new Type[]
                {
                    #region Auto Generated
                    typeof(TelbezoDbaQueueSet),
                    typeof(TelbezoFastLeaveAbilityBitmap),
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
                    typeof(TelbezoOnuAutoCaps),
                    typeof(TelbezoOnuCapabilitiesParams),
                    typeof(TelbezoOnuChipsetIdParams),
                    typeof(TelbezoOnuClassifClause),
                    typeof(TelbezoOnuClassifField),
                    typeof(TelbezoOnuClassifOperator),
                    typeof(TelbezoOnuClassifRule),
                    typeof(TelbezoOnuFastLeaveState),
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
                    typeof(TelbezoOnuServicesSupported),
                    #endregion
                };
            }

            #endregion
        }
        /// <summary>
        /// Nineteen message codes and eight structure types, all fixed.
        /// </summary>
        class DeveloperCategory : ICategory, IDescribed
        {
            #region ICategory Members

            /// <summary>
            /// The same string, "Developer", serves as both short and long name.
            /// </summary>
            public string ShortName
            {
                get { return "Developer"; }
            }

            public string LongName
            {
                get { return "Developer"; }
            }

            #endregion

            #region IDescribed Members

            /// <summary>
            /// Empty description.
            /// </summary>
            public string Description
            {
                get { return ""; }
            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Returns 0x00DF through 0x8017 in ascending order, nineteen values in all. The last
            /// two entries are the only ones at or above 0x8000.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                return new ushort[]
                {
                    #region Auto Generated
                    0x00DF,
                    0x0108,
                    0x0109,
                    0x0146,
                    0x0147,
                    0x014C,
                    0x014D,
                    0x0169,
                    0x016A,
                    0x019F,
                    0x01A0,
                    0x0215,
                    0x0216,
                    0x0217,
                    0x0226,
                    0x0227,
                    0x0228,
                    0x8013,
                    0x8017,
                #endregion
                };

            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Eight types. None of them carries the category name as a prefix, so this list, not
            /// the type names, decides which types belong here.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                return new Type[]
                {
                    #region Auto Generated
                    typeof(DpReadResult),
                    typeof(EponReportModes),
                    typeof(HoldoverFlags),
                    typeof(LueDataPortTableSel),
                    typeof(LueRamNum),
                    typeof(OltStrobeMode),
                    typeof(OltStrobePolarity),
                    typeof(OltStrobeSingle),
                    #endregion
                };
            }

            #endregion
        }
        /// <summary>
        /// Twenty message codes and fourteen types; names are identical in both forms.
        /// </summary>
        class DomainCategory : ICategory, IDescribed
        {
            #region ICategory Members

            /// <summary>
            /// ShortName equals the property name and the LongName.
            /// </summary>
            public string ShortName
            {
                get { return "Domain"; }
            }

            public string LongName
            {
                get { return "Domain"; }
            }

            #endregion

            #region IDescribed Members

            /// <summary>
            /// Empty description.
            /// </summary>
            public string Description
            {
                get { return ""; }
            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Two unbroken runs, 0x0177 to 0x017E (eight codes) and 0x0195 to 0x019A (six codes),
            /// make up fourteen of the twenty entries. The rest are 0x01ED, 0x01F1 to 0x01F3,
            /// 0x0224 and 0x0225.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                return new ushort[]
                {
                    #region Auto Generated
                    0x0177,
                    0x0178,
                    0x0179,
                    0x017A,
                    0x017B,
                    0x017C,
                    0x017D,
                    0x017E,
                    0x0195,
                    0x0196,
                    0x0197,
                    0x0198,
                    0x0199,
                    0x019A,
                    0x01ED,
                    0x01F1,
                    0x01F2,
                    0x01F3,
                    0x0224,
                    0x0225,
                #endregion
                };

            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Fourteen types, from DestinationLearningOptions through PathUsage.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                return new Type[]
                {
                    #region Auto Generated
                    typeof(DestinationLearningOptions),
                    typeof(DestinationLink),
                    typeof(DestinationPath),
                    typeof(DestinationUsage),
                    typeof(DomainFlags),
                    typeof(DomainLegacyMulticastLink),
                    typeof(DomainLegacyMulticastPath),
                    typeof(DomainLinkAllocOption),
                    typeof(DomainMulticastLink),
                    typeof(DomainSelector),
                    typeof(DomainSelectorValue),
                    typeof(DomainUsage),
                    typeof(PathEndpoint),
                    typeof(PathUsage),
                    #endregion
                };
            }

            #endregion
        }
        /// <summary>
        /// Differs from most categories in that its two names differ only in letter case.
        /// </summary>
        class IgmpCategory : ICategory, IDescribed
        {
            #region ICategory Members

            /// <summary>
            /// Mixed-case short form, "Igmp".
            /// </summary>
            public string ShortName
            {
                get { return "Igmp"; }
            }

            /// <summary>
            /// Upper-case display form, "IGMP". A case-sensitive comparison against ShortName will
            /// not match this value.
            /// </summary>
            public string LongName
            {
                get { return "IGMP"; }
            }

            #endregion

            #region IDescribed Members

            /// <summary>
            /// Empty description.
            /// </summary>
            public string Description
            {
                get { return ""; }
            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Thirty-eight codes in ascending order. The longest run is 0x014E through 0x015D,
            /// sixteen consecutive values.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                return new ushort[]
                {
                    #region Auto Generated
                    0x0089,
                    0x008A,
                    0x00D3,
                    0x00D4,
                    0x014E,
                    0x014F,
                    0x0150,
                    0x0151,
                    0x0152,
                    0x0153,
                    0x0154,
                    0x0155,
                    0x0156,
                    0x0157,
                    0x0158,
                    0x0159,
                    0x015A,
                    0x015B,
                    0x015C,
                    0x015D,
                    0x01AD,
                    0x01AE,
                    0x01AF,
                    0x01B0,
                    0x01B1,
                    0x01BC,
                    0x01BD,
                    0x01BE,
                    0x01BF,
                    0x01C8,
                    0x01C9,
                    0x01CA,
                    0x01EE,
                    0x01EF,
                    0x01F0,
                    0x0218,
                    0x0219,
                    0x8018,
                #endregion
                };

            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Thirty-seven types. The MulticastGroupField* variants, including their Base and
            /// Unknown entries, sit alongside the Olt* and Onu* IGMP types.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                return new Type[]
                {
                    #region Auto Generated
                    typeof(AutoIgmpFlags),
                    typeof(IgmpOneGroupAddGet),
                    typeof(IgmpOneGroupLeave),
                    typeof(MulticastGroupFieldBase),
                    typeof(MulticastGroupFieldDomain),
                    typeof(MulticastGroupFieldIPv4DA),
                    typeof(MulticastGroupFieldIPv4SA),
                    typeof(MulticastGroupFieldIPv6DA),
                    typeof(MulticastGroupFieldIPv6SA),
                    typeof(MulticastGroupFieldMacDA),
                    typeof(MulticastGroupFieldUnknown),
                    typeof(MulticastGroupFieldVid),
                    typeof(MulticastGroupJoinState),
                    typeof(MulticastGroupLabel),
                    typeof(MulticastGroupType),
                    typeof(OltFifoBandwidthPerDomain),
                    typeof(OltIgmpFrmOpt),
                    typeof(OltIgmpFwdConPerDir),
                    typeof(OltIgmpGlobalOption),
                    typeof(OltIgmpOptions),
                    typeof(OltIgmpPerGroupEntry),
                    typeof(OltIgmpPerGroupRangeEntry),
                    typeof(OnuIgmpFwdWays),
                    typeof(OnuIgmpGroup),
                    typeof(OnuIgmpMldMode),
                    typeof(OnuIgmpPortBitmap),
                    typeof(OnuIgmpSnoopingOpt),
                    typeof(OnuIgmpSnoopingPortCfg),
                    typeof(OnuIgmpUnknownLeaveForwarding),
                    typeof(OnuIgmpVlanGroupAction),
                    typeof(OnuIpmcSnoopingOptions),
                    typeof(OnuMulticastDomainConfig),
                    typeof(OnuMulticastDomainOptions),
                    typeof(OnuMulticastDomainPort),
                    typeof(OnuMulticastFwdQualifiers),
                    typeof(OnuMulticastGroupConfig),
                    typeof(OnuOneIgmpVlan),
                    #endregion
                };
            }

            #endregion
        }
        /// <summary>
        /// Forty-four message codes and seventeen types covering the Layer3 group.
        /// </summary>
        class Layer3Category : ICategory, IDescribed
        {
            #region ICategory Members

            /// <summary>
            /// ShortName and LongName are both "Layer3".
            /// </summary>
            public string ShortName
            {
                get { return "Layer3"; }
            }

            public string LongName
            {
                get { return "Layer3"; }
            }

            #endregion

            #region IDescribed Members

            /// <summary>
            /// Empty description.
            /// </summary>
            public string Description
            {
                get { return ""; }
            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Ends with six values at or above 0x8000: 0x8007, 0x8008 and 0x801C to 0x801F. They
            /// follow the lower codes in ascending order.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                return new ushort[]
                {
                    #region Auto Generated
                    0x009F,
                    0x00A0,
                    0x00A6,
                    0x00A7,
                    0x00AC,
                    0x00AD,
                    0x00AE,
                    0x00AF,
                    0x00B0,
                    0x00B1,
                    0x00B2,
                    0x00B3,
                    0x01DE,
                    0x01DF,
                    0x01E0,
                    0x01E1,
                    0x01E2,
                    0x01E3,
                    0x01E4,
                    0x01E5,
                    0x01E6,
                    0x01E7,
                    0x01E8,
                    0x01E9,
                    0x01EA,
                    0x01EB,
                    0x01F4,
                    0x01F5,
                    0x01F6,
                    0x01F7,
                    0x01F8,
                    0x01F9,
                    0x01FA,
                    0x01FB,
                    0x01FC,
                    0x01FD,
                    0x0207,
                    0x0208,
                    0x8007,
                    0x8008,
                    0x801C,
                    0x801D,
                    0x801E,
                    0x801F,
                #endregion
                };

            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Seventeen types. The opening brace sits on the `return` line here, a formatting
            /// difference with no effect on the result.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                return new Type[]{
                    #region Auto Generated
                    typeof(AutoIPv4BindParams),
                    typeof(AutoIPv6BindParams),
                    typeof(DhcpV6RelayAgentInsertionEntry),
                    typeof(Duid),
                    typeof(IPv4DhcpDynamicBinding),
                    typeof(IPv4DhcpDynamicDestBinding),
                    typeof(IPv4DhcpStaticBinding),
                    typeof(IPv6AddressBasedBinding),
                    typeof(IPv6DestBinding),
                    typeof(IPv6DynamicBindingEntry),
                    typeof(IPv6StaticBindingEntry),
                    typeof(OltIPv4DhcpModeBits),
                    typeof(OltIPv6ModeBits),
                    typeof(OltL3EntryData),
                    typeof(OltL3ExtendedOptions),
                    typeof(OltL3LinkEntries),
                    typeof(OltL3Mode),
                    #endregion
                };
            }

            #endregion
        }
        /// <summary>
        /// One of two categories, with OnuLowLevel, whose type list is empty.
        /// </summary>
        class LinkStateCategory : ICategory, IDescribed
        {
            #region ICategory Members

            /// <summary>
            /// ShortName "LinkState" has no space; LongName adds one.
            /// </summary>
            public string ShortName
            {
                get { return "LinkState"; }
            }

            public string LongName
            {
                get { return "Link State"; }
            }

            #endregion

            #region IDescribed Members

            /// <summary>
            /// Empty description.
            /// </summary>
            public string Description
            {
                get { return ""; }
            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Only three codes: 0x0181, 0x0182 and 0x018B.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                return new ushort[]{
                    #region Auto Generated
                    0x0181,
                    0x0182,
                    0x018B,
                    #endregion
                };

            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Returns a zero-length array, not null. A foreach over the result simply runs zero
            /// times, so callers need no special case.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                return new Type[]{
                    #region Auto Generated
                    #endregion
                };
            }

            #endregion
        }
        /// <summary>
        /// Three message codes and seven types.
        /// </summary>
        class LoopbackCategory : ICategory, IDescribed
        {
            #region ICategory Members

            /// <summary>
            /// Both names are "Loopback".
            /// </summary>
            public string ShortName
            {
                get { return "Loopback"; }
            }

            public string LongName
            {
                get { return "Loopback"; }
            }

            #endregion

            #region IDescribed Members

            /// <summary>
            /// Empty description.
            /// </summary>
            public string Description
            {
                get { return ""; }
            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Returns 0x0019, 0x001A and 0x0052, a new three-element array per call.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                return new ushort[]
                {
                    #region Auto Generated
                    0x0019,
                    0x001A,
                    0x0052,
                #endregion
                };

            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Seven types, LoopbackDirection through ManualLoopbackParams.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                return new Type[]{
                    #region Auto Generated
                    typeof(LoopbackDirection),
                    typeof(LoopbackLocation),
                    typeof(LoopbackOption),
                    typeof(LoopbackPayloadType),
                    typeof(LoopbackTestRequestParams),
                    typeof(LoopbackTestResult),
                    typeof(ManualLoopbackParams),
                    #endregion
                };
            }

            #endregion
        }
        /// <summary>
        /// A types-only category. Its message list is empty, but it returns twenty-five shared
        /// label and OUI types. It is also the only category with a non-empty Description.
        /// </summary>
        class MiscCategory : ICategory, IDescribed
        {
            #region ICategory Members

            /// <summary>
            /// The short form is "Misc"; the long form below is a separate, longer literal.
            /// </summary>
            public string ShortName
            {
                get { return "Misc"; }
            }

            public string LongName
            {
                // Returned exactly as written. Any lookup by LongName must use this literal
                // character for character.
                get { return "Miscellanious"; }
            }

            #endregion

            #region IDescribed Members

            public string Description
            {
                // The only non-empty Description among the twenty-four categories. Code that
                // expects every Description to be blank will see text here.
                get { return "Miscellanious types/messages"; }
            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Returns an empty ushort array, not null. A caller that counts codes per category
            /// will get zero for Misc, and a caller that maps codes to categories will never land
            /// here.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                return new ushort[]
                {
                    #region Auto Generated
                #endregion
                };

            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Twenty-five types. Twenty of them are Tagged* label variants, including
            /// TaggedLabelBase and TaggedLabelUnknown; the rest are OltAppID, the queue and port
            /// labels, Oui and WellKnownOui.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                return new Type[]{
                    #region Auto Generated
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
                    typeof(WellKnownOui),
                    #endregion
                };
            }

            #endregion
        }
        /// <summary>
        /// Twenty-eight codes and a single type.
        /// </summary>
        class NetworkParamsCategory : ICategory, IDescribed
        {
            #region ICategory Members

            /// <summary>
            /// The short form is joined, "NetworkParams"; the long form has a space.
            /// </summary>
            public string ShortName
            {
                get { return "NetworkParams"; }
            }

            public string LongName
            {
                get { return "Network Params"; }
            }

            #endregion

            #region IDescribed Members

            /// <summary>
            /// Empty description.
            /// </summary>
            public string Description
            {
                get { return ""; }
            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Begins at 0x0000 and rises through 0x0243 with no entry at or above 0x8000. It is
            /// one of several categories, with Domain, Loopback and others, that have no codes in
            /// that upper range.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                return new ushort[]
                {
                    #region Auto Generated
                    0x0000,
                    0x0001,
                    0x0002,
                    0x0003,
                    0x0006,
                    0x0082,
                    0x0083,
                    0x00A3,
                    0x00A4,
                    0x0149,
                    0x0166,
                    0x0167,
                    0x016C,
                    0x016D,
                    0x016E,
                    0x016F,
                    0x0170,
                    0x0171,
                    0x01DA,
                    0x01DB,
                    0x01DC,
                    0x021F,
                    0x0220,
                    0x0221,
                    0x023B,
                    0x023C,
                    0x0242,
                    0x0243,
                #endregion
                };

            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Returns a one-element array holding OltAclOptions.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                return new Type[]{
                    #region Auto Generated
                    typeof(OltAclOptions),
                    #endregion
                };
            }

            #endregion
        }
        /// <summary>
        /// Twenty-two codes and twenty-three types.
        /// </summary>
        class OltLowLevelCategory : ICategory, IDescribed
        {
            #region ICategory Members

            /// <summary>
            /// ShortName "OltLowLevel"; LongName "OLT Low Level" uses upper-case OLT and spaces.
            /// </summary>
            public string ShortName
            {
                get { return "OltLowLevel"; }
            }

            public string LongName
            {
                get { return "OLT Low Level"; }
            }

            #endregion

            #region IDescribed Members

            /// <summary>
            /// Empty description.
            /// </summary>
            public string Description
            {
                get { return ""; }
            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Nine consecutive codes, 0x0046 through 0x004E, open the list. Scattered single
            /// values follow, ending with 0x8004 and 0x8006.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                return new ushort[]
                {
                    #region Auto Generated
                    0x0046,
                    0x0047,
                    0x0048,
                    0x0049,
                    0x004A,
                    0x004B,
                    0x004C,
                    0x004D,
                    0x004E,
                    0x006C,
                    0x00DE,
                    0x0120,
                    0x0121,
                    0x01B2,
                    0x01C2,
                    0x01C3,
                    0x01C4,
                    0x01C5,
                    0x01C6,
                    0x0210,
                    0x8004,
                    0x8006,
                #endregion
                };

            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Twenty-three types. Ten are LaserInfo* types, and the OltI2CActionSet* Base, Read,
            /// Unknown and Write entries sit next to OltI2CActionType.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                return new Type[]{
                    #region Auto Generated
                    typeof(LaserInfoCompatibility),
                    typeof(LaserInfoConnector),
                    typeof(LaserInfoDiagMonitoringType),
                    typeof(LaserInfoEnhancedOptions),
                    typeof(LaserInfoExtTransceiverType),
                    typeof(LaserInfoOptions),
                    typeof(LaserInfoRateIdentifier),
                    typeof(LaserInfoSerialEncoding),
                    typeof(LaserInfoSff8472Compliance),
                    typeof(LaserInfoTransceiverType),
                    typeof(OltDiagnosticRequestSingle),
                    typeof(OltDiagnosticResultSingle),
                    typeof(OltDiagnosticTestType),
                    typeof(OltGpioPurpose),
                    typeof(OltI2CActionSetBase),
                    typeof(OltI2CActionSetRead),
                    typeof(OltI2CActionSetUnknown),
                    typeof(OltI2CActionSetWrite),
                    typeof(OltI2CActionType),
                    typeof(OltLegacyGpioDir),
                    typeof(OltOpticalHardwareType),
                    typeof(OltOpticalMonitoringParams),
                    typeof(OltOpticalRunMode),
                    #endregion
                };
            }

            #endregion
        }
        /// <summary>
        /// Twenty-seven codes, ending at 0x8000, and eleven types.
        /// </summary>
        class OltManagementCategory : ICategory, IDescribed
        {
            #region ICategory Members

            /// <summary>
            /// ShortName is joined; the LongName below is spaced and upper-cases OLT.
            /// </summary>
            public string ShortName
            {
                get { return "OltManagement"; }
            }

            public string LongName
            {
                get { return "OLT Management"; }
            }

            #endregion

            #region IDescribed Members

            /// <summary>
            /// Empty description.
            /// </summary>
            public string Description
            {
                get { return ""; }
            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// The list opens 0x0007 to 0x000A, then skips 0x000B, which belongs to TftpCategory,
            /// and resumes at 0x000C. The categories split nearby codes between them, so adjacency
            /// in value says nothing about category.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                return new ushort[]
                {
                    #region Auto Generated
                    0x0007,
                    0x0008,
                    0x0009,
                    0x000A,
                    0x000C,
                    0x000D,
                    0x00A8,
                    0x0104,
                    0x0105,
                    0x0106,
                    0x0107,
                    0x0113,
                    0x012D,
                    0x012E,
                    0x0186,
                    0x0187,
                    0x019D,
                    0x019E,
                    0x01B3,
                    0x01B4,
                    0x01CB,
                    0x01CC,
                    0x0213,
                    0x0214,
                    0x021A,
                    0x021B,
                    0x8000,
                #endregion
                };

            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Eleven types: Mpcp*, OamExtensionSet*, OltFieldSelector, OltInfo and
            /// AutoMsgGenerationEntry.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                return new Type[]{
                    #region Auto Generated
                    typeof(AutoMsgGenerationEntry),
                    typeof(MpcpGateInfo),
                    typeof(MpcpRegGateFlag),
                    typeof(MpcpRegGateMode),
                    typeof(OamExtensionSetInfo),
                    typeof(OamExtensionSetInfoTrimmed),
                    typeof(OamExtensionSetPrecedenceRecord),
                    typeof(OamExtensionSetState),
                    typeof(OamExtensionSetType),
                    typeof(OltFieldSelector),
                    typeof(OltInfo),
                    #endregion
                };
            }

            #endregion
        }
        /// <summary>
        /// Fourteen codes and an empty type list.
        /// </summary>
        class OnuLowLevelCategory : ICategory, IDescribed
        {
            #region ICategory Members

            /// <summary>
            /// ShortName "OnuLowLevel"; LongName "ONU Low Level".
            /// </summary>
            public string ShortName
            {
                get { return "OnuLowLevel"; }
            }

            public string LongName
            {
                get { return "ONU Low Level"; }
            }

            #endregion

            #region IDescribed Members

            /// <summary>
            /// Empty description.
            /// </summary>
            public string Description
            {
                get { return ""; }
            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Fourteen codes from 0x005B to 0x022E, all below 0x8000.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                return new ushort[]
                {
                    #region Auto Generated
                    0x005B,
                    0x005C,
                    0x005D,
                    0x005E,
                    0x0062,
                    0x0063,
                    0x0066,
                    0x0067,
                    0x008F,
                    0x0090,
                    0x012F,
                    0x0130,
                    0x01AC,
                    0x022E,
                #endregion
                };

            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Returns a zero-length Type array, as LinkStateCategory does.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                return new Type[]{
                    #region Auto Generated
                    #endregion
                };
            }

            #endregion
        }
        /// <summary>
        /// Twenty-six codes and nineteen types.
        /// </summary>
        class OnuManagementCategory : ICategory, IDescribed
        {
            #region ICategory Members

            /// <summary>
            /// ShortName is joined; LongName is spaced and upper-cases ONU.
            /// </summary>
            public string ShortName
            {
                get { return "OnuManagement"; }
            }

            public string LongName
            {
                get { return "ONU Management"; }
            }

            #endregion

            #region IDescribed Members

            /// <summary>
            /// Empty description.
            /// </summary>
            public string Description
            {
                get { return ""; }
            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Twenty-six codes. Six consecutive values, 0x0097 through 0x009C, form the longest
            /// run, and the list ends with 0x8002 and 0x8019.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                return new ushort[]
                {
                    #region Auto Generated
                    0x0010,
                    0x0011,
                    0x0012,
                    0x0013,
                    0x0044,
                    0x0045,
                    0x0053,
                    0x0057,
                    0x0058,
                    0x0076,
                    0x0077,
                    0x0088,
                    0x0092,
                    0x0093,
                    0x0097,
                    0x0098,
                    0x0099,
                    0x009A,
                    0x009B,
                    0x009C,
                    0x00A9,
                    0x016B,
                    0x023D,
                    0x023E,
                    0x8002,
                    0x8019,
                #endregion
                };

            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Nineteen types, including the LegacyOnuInfo* group and the OnuInfoTlv* variants with
            /// their Unknown fallbacks.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                return new Type[]{
                    #region Auto Generated
                    typeof(LegacyLinkInformationBase),
                    typeof(LegacyOnuInfoExtension),
                    typeof(LegacyOnuInfoExtensions),
                    typeof(LegacyOnuInfoExtensionIxnedex),
                    typeof(LegacyOnuInfoTlv),
                    typeof(LegacyOnuInfoTlvTelbezo),
                    typeof(LegacyOnuInfoTlvUnknown),
                    typeof(LinkInformationBase),
                    typeof(OltLinkInfo),
                    typeof(OnuFieldSelector),
                    typeof(OnuInfoExtensionUnknown),
                    typeof(OnuInfoTlv),
                    typeof(OnuInfoTlvTelbezo),
                    typeof(OnuInfoTlvVelbenex),
                    typeof(OnuInfoTlvKt),
                    typeof(OnuInfoTlvLorretor),
                    typeof(OnuInfoTlvTek),
                    typeof(OnuInfoTlvUnknown),
                    typeof(OnuQueueConfigGroup),
                    #endregion
                };
            }

            #endregion
        }
        /// <summary>
        /// Seven codes and five PassThrough* types.
        /// </summary>
        class OrphanCategory : ICategory, IDescribed
        {
            #region ICategory Members

            /// <summary>
            /// Both names are "Orphan".
            /// </summary>
            public string ShortName
            {
                get { return "Orphan"; }
            }

            public string LongName
            {
                get { return "Orphan"; }
            }

            #endregion

            #region IDescribed Members

            /// <summary>
            /// Empty description.
            /// </summary>
            public string Description
            {
                get { return ""; }
            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Returns 0x00EE, 0x00EF, 0x00F2 through 0x00F5, and 0x00F8. Nearby values such as
            /// 0x00F0, 0x00F1 and 0x00F9 are listed under RstpCategory instead.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                return new ushort[]
                {
                    #region Auto Generated
                    0x00EE,
                    0x00EF,
                    0x00F2,
                    0x00F3,
                    0x00F4,
                    0x00F5,
                    0x00F8,
                #endregion
                };

            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Five types, PassThroughAction through PassThroughStatsVlan.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                return new Type[]{
                    #region Auto Generated
                    typeof(PassThroughAction),
                    typeof(PassThroughOverride),
                    typeof(PassThroughParams),
                    typeof(PassThroughStatsParams),
                    typeof(PassThroughStatsVlan),
                    #endregion
                };
            }

            #endregion
        }
        /// <summary>
        /// Twelve codes and ten types.
        /// </summary>
        class PortManagementCategory : ICategory, IDescribed
        {
            #region ICategory Members

            /// <summary>
            /// Joined short form; spaced long form.
            /// </summary>
            public string ShortName
            {
                get { return "PortManagement"; }
            }

            public string LongName
            {
                get { return "Port Management"; }
            }

            #endregion

            #region IDescribed Members

            /// <summary>
            /// Empty description.
            /// </summary>
            public string Description
            {
                get { return ""; }
            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Twelve codes in six adjacent pairs, such as 0x000E and 0x000F or 0x0080 and 0x0081.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                return new ushort[]
                {
                    #region Auto Generated
                    0x000E,
                    0x000F,
                    0x0015,
                    0x0016,
                    0x0017,
                    0x0018,
                    0x0080,
                    0x0081,
                    0x00C5,
                    0x00C6,
                    0x00C7,
                    0x00C8,
                #endregion
                };

            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Ten types, FecMode through RamanMitigationMode.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                return new Type[]{
                    #region Auto Generated
                    typeof(FecMode),
                    typeof(MdiMode),
                    typeof(OnuAutoNegoCaps),
                    typeof(OnuMinMaxPri),
                    typeof(OnuPortCosTable),
                    typeof(OnuPortPriMapping),
                    typeof(OnuPriAndQueue),
                    typeof(OnuPriType),
                    typeof(PortSpeed),
                    typeof(RamanMitigationMode),
                    #endregion
                };
            }

            #endregion
        }
        /// <summary>
        /// Seventeen codes and four types.
        /// </summary>
        class PppoeCategory : ICategory, IDescribed
        {
            #region ICategory Members

            /// <summary>
            /// Both names are "Pppoe" in the same mixed case.
            /// </summary>
            public string ShortName
            {
                get { return "Pppoe"; }
            }

            public string LongName
            {
                get { return "Pppoe"; }
            }

            #endregion

            #region IDescribed Members

            /// <summary>
            /// Empty description.
            /// </summary>
            public string Description
            {
                get { return ""; }
            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Two six-value runs, 0x00FE to 0x0103 and 0x01FE to 0x0203, then 0x0230 and four
            /// values from 0x8011 to 0x8021.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                return new ushort[]
                {
                    #region Auto Generated
                    0x00FE,
                    0x00FF,
                    0x0100,
                    0x0101,
                    0x0102,
                    0x0103,
                    0x01FE,
                    0x01FF,
                    0x0200,
                    0x0201,
                    0x0202,
                    0x0203,
                    0x0230,
                    0x8011,
                    0x8012,
                    0x8020,
                    0x8021,
                #endregion
                };

            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Four types: DestPppoeEntry, OltLegacyPppoeEntry, OltLegacyPppoeMode and
            /// OltPppoeMode.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                return new Type[]{
                    #region Auto Generated
                    typeof(DestPppoeEntry),
                    typeof(OltLegacyPppoeEntry),
                    typeof(OltLegacyPppoeMode),
                    typeof(OltPppoeMode),
                    #endregion
                };
            }

            #endregion
        }
        /// <summary>
        /// Nine codes and six types.
        /// </summary>
        class RstpCategory : ICategory, IDescribed
        {
            #region ICategory Members

            /// <summary>
            /// Both names are "Rstp".
            /// </summary>
            public string ShortName
            {
                get { return "Rstp"; }
            }

            public string LongName
            {
                get { return "Rstp"; }
            }

            #endregion

            #region IDescribed Members

            /// <summary>
            /// Empty description.
            /// </summary>
            public string Description
            {
                get { return ""; }
            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Nine codes in three groups of three: 0x00C2 to 0x00C4, then 0x00F0, 0x00F1 and
            /// 0x00F9, then 0x01B9 to 0x01BB.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                return new ushort[]
                {
                    #region Auto Generated
                    0x00C2,
                    0x00C3,
                    0x00C4,
                    0x00F0,
                    0x00F1,
                    0x00F9,
                    0x01B9,
                    0x01BA,
                    0x01BB,
                #endregion
                };

            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Six types: OnuLoopDetectParam and five OnuRstp* types.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                return new Type[]{
                    #region Auto Generated
                    typeof(OnuLoopDetectParam),
                    typeof(OnuRstpBridgeMode),
                    typeof(OnuRstpControlPort),
                    typeof(OnuRstpPortState),
                    typeof(OnuRstpStatusParam),
                    typeof(OnuRstpStatusPort),
                    #endregion
                };
            }

            #endregion
        }
        /// <summary>
        /// Eight codes and a single type.
        /// </summary>
        class SecurityCategory : ICategory, IDescribed
        {
            #region ICategory Members

            /// <summary>
            /// Both names are "Security".
            /// </summary>
            public string ShortName
            {
                get { return "Security"; }
            }

            public string LongName
            {
                get { return "Security"; }
            }

            #endregion

            #region IDescribed Members

            /// <summary>
            /// Empty description.
            /// </summary>
            public string Description
            {
                get { return ""; }
            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Eight codes. Six are below 0x0200, and the list ends with 0x8003 and 0x8005.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                return new ushort[]
                {
                    #region Auto Generated
                    0x001B,
                    0x008B,
                    0x008C,
                    0x0188,
                    0x0189,
                    0x018A,
                    0x8003,
                    0x8005,
                #endregion
                };

            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Returns a one-element array holding EncryptMode.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                return new Type[]{
                    #region Auto Generated
                    typeof(EncryptMode),
                    #endregion
                };
            }

            #endregion
        }
        /// <summary>
        /// Eighteen codes and six types.
        /// </summary>
        class SlaControlCategory : ICategory, IDescribed
        {
            #region ICategory Members

            /// <summary>
            /// ShortName "SlaControl"; LongName "Sla Control" keeps the mixed case and adds a
            /// space.
            /// </summary>
            public string ShortName
            {
                get { return "SlaControl"; }
            }

            public string LongName
            {
                get { return "Sla Control"; }
            }

            #endregion

            #region IDescribed Members

            /// <summary>
            /// Empty description.
            /// </summary>
            public string Description
            {
                get { return ""; }
            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Eighteen codes, all below 0x0200. The six-value run 0x015E through 0x0163 is the
            /// largest block.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                return new ushort[]
                {
                    #region Auto Generated
                    0x0068,
                    0x0069,
                    0x015E,
                    0x015F,
                    0x0160,
                    0x0161,
                    0x0162,
                    0x0163,
                    0x0172,
                    0x0173,
                    0x017F,
                    0x0180,
                    0x0183,
                    0x018C,
                    0x018D,
                    0x018E,
                    0x019B,
                    0x019C,
                #endregion
                };

            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Six types: the two aggregate bandwidth types and four Sla* parameter types.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                return new Type[]{
                    #region Auto Generated
                    typeof(AggregateBandwidthParams),
                    typeof(AggregateServiceClass),
                    typeof(SlaDbaOptions),
                    typeof(SlaDbaParams),
                    typeof(SlaQueueParams),
                    typeof(SlaShaperParams),
                    #endregion
                };
            }

            #endregion
        }
        /// <summary>
        /// Only three message codes but forty-eight types, the widest gap between the two lists in
        /// this class.
        /// </summary>
        class StatisticsCategory : ICategory, IDescribed
        {
            #region ICategory Members

            /// <summary>
            /// Both names are "Statistics".
            /// </summary>
            public string ShortName
            {
                get { return "Statistics"; }
            }

            public string LongName
            {
                get { return "Statistics"; }
            }

            #endregion

            #region IDescribed Members

            /// <summary>
            /// Empty description.
            /// </summary>
            public string Description
            {
                get { return ""; }
            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Returns 0x0086, 0x0087 and 0x0138.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                return new ushort[]
                {
                    #region Auto Generated
                    0x0086,
                    0x0087,
                    0x0138,
                #endregion
                };

            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Forty-eight types. Most come in pairs, a Stat* type and a StatElem* type such as
            /// StatNniRx and StatElemNniRx, plus shared StatFlags, StatGroup, StatId and
            /// StatisticValue, and the StatElemBase/StatElemUnknown pair.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                return new Type[]{
                    #region Auto Generated
                    typeof(StatAppCapture),
                    typeof(StatDos),
                    typeof(StatElemAppCapture),
                    typeof(StatElemBase),
                    typeof(StatElemDos),
                    typeof(StatElemEponLifRx),
                    typeof(StatElemEponLifTx),
                    typeof(StatElemEponMacRx),
                    typeof(StatElemEponMacTx),
                    typeof(StatElemIgmpDomain),
                    typeof(StatElemIgmpGlobal),
                    typeof(StatElemLinkRx),
                    typeof(StatElemLinkTx),
                    typeof(StatElemLueUser),
                    typeof(StatElemNniRx),
                    typeof(StatElemNniTx),
                    typeof(StatElemOltQueue),
                    typeof(StatElemOnuEponRx),
                    typeof(StatElemOnuEponTx),
                    typeof(StatElemOnuLinkRx),
                    typeof(StatElemOnuLinkTx),
                    typeof(StatElemOnuQueue),
                    typeof(StatElemUniRx),
                    typeof(StatElemUniTx),
                    typeof(StatElemUnknown),
                    typeof(StatEponLifRx),
                    typeof(StatEponLifTx),
                    typeof(StatEponMacRx),
                    typeof(StatEponMacTx),
                    typeof(StatFlags),
                    typeof(StatGroup),
                    typeof(StatId),
                    typeof(StatIgmpDomain),
                    typeof(StatIgmpGlobal),
                    typeof(StatisticValue),
                    typeof(StatLinkRx),
                    typeof(StatLinkTx),
                    typeof(StatLueUser),
                    typeof(StatNniRx),
                    typeof(StatNniTx),
                    typeof(StatOltQueue),
                    typeof(StatOnuEponRx),
                    typeof(StatOnuEponTx),
                    typeof(StatOnuLinkRx),
                    typeof(StatOnuLinkTx),
                    typeof(StatOnuQueue),
                    typeof(StatUniRx),
                    typeof(StatUniTx),
                    #endregion
                };
            }

            #endregion
        }
        /// <summary>
        /// Eight codes and ten types.
        /// </summary>
        class SwitchProvisioningCategory : ICategory, IDescribed
        {
            #region ICategory Members

            /// <summary>
            /// Joined short form; spaced long form.
            /// </summary>
            public string ShortName
            {
                get { return "SwitchProvisioning"; }
            }

            public string LongName
            {
                get { return "Switch Provisioning"; }
            }

            #endregion

            #region IDescribed Members

            /// <summary>
            /// Empty description.
            /// </summary>
            public string Description
            {
                get { return ""; }
            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Six consecutive codes, 0x00C9 to 0x00CE, then 0x023F and 0x0240.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                return new ushort[]
                {
                    #region Auto Generated
                    0x00C9,
                    0x00CA,
                    0x00CB,
                    0x00CC,
                    0x00CD,
                    0x00CE,
                    0x023F,
                    0x0240,
                #endregion
                };

            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Ten types, the Onu* egress, ingress, VLAN and scheduling types.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                return new Type[]{
                    #region Auto Generated
                    typeof(OnuEgressShaper),
                    typeof(OnuEgressShapingParams),
                    typeof(OnuIngressRateLevel),
                    typeof(OnuPortVlanMod),
                    typeof(OnuPortVlanOptions),
                    typeof(OnuPortVlanPolicy),
                    typeof(OnuPortVlanSingle),
                    typeof(OnuRateUnits),
                    typeof(OnuSchedAlgorithm),
                    typeof(OnuTrafficType),
                    #endregion
                };
            }

            #endregion
        }
        /// <summary>
        /// Seven codes and eight types. It is the last nested class and matches the final field and
        /// property above.
        /// </summary>
        class TftpCategory : ICategory, IDescribed
        {
            #region ICategory Members

            /// <summary>
            /// Both names are "Tftp".
            /// </summary>
            public string ShortName
            {
                get { return "Tftp"; }
            }

            public string LongName
            {
                get { return "Tftp"; }
            }

            #endregion

            #region IDescribed Members

            /// <summary>
            /// Empty description.
            /// </summary>
            public string Description
            {
                get { return ""; }
            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Seven codes. 0x000B and 0x0014 sit alone among the lowest values, and the other five
            /// run 0x0229 through 0x022D.
            /// </summary>
            public IEnumerable<ushort> GetMessages()
            {
                return new ushort[]
                {
                    #region Auto Generated
                    0x000B,
                    0x0014,
                    0x0229,
                    0x022A,
                    0x022B,
                    0x022C,
                    0x022D,
                #endregion
                };

            }

            #endregion

            #region ICategory Members


            /// <summary>
            /// Eight TftpSession* types, including the Base, None and Unknown option variants.
            /// </summary>
            public IEnumerable<Type> GetCustomTypes()
            {
                return new Type[]{
                    #region Auto Generated
                    typeof(TftpSessionDeviceStatus),
                    typeof(TftpSessionOptionsBase),
                    typeof(TftpSessionOptionsNone),
                    typeof(TftpSessionOptionsIxnedexOlt),
                    typeof(TftpSessionOptionsIxnedexOnu),
                    typeof(TftpSessionOptionsUnknown),
                    typeof(TftpSessionStatusCode),
                    typeof(TftpSessionType),
                    #endregion
                };
            }

            #endregion
        }
    }
}
