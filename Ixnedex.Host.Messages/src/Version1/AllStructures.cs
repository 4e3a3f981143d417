/*
 * Describes two wire structures to the message framework so their contents can be listed, read and
 * edited field by field. OltGlobalRuleParamsDescriptor reports three field descriptors, and each
 * one reaches into an OltGlobalRuleParams instance through its get and set overrides. The
 * descriptor for the Rules list refers back to the read-only RulesCount descriptor through its
 * list info. LoopbackPayloadTypeDescriptor maps the LoopbackPayloadType enum onto four byte codes.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    namespace Structures
    {
        /// <summary>
        /// Descriptor of the global OLT rule settings.
        /// </summary>
        internal class OltGlobalRuleParamsDescriptor : StructureDescriptor<OltGlobalRuleParams>
        {
            /// <summary>
            /// Registers the structure under its type name in the Classification category.
            /// </summary>
            public OltGlobalRuleParamsDescriptor()
                : base("OltGlobalRuleParams", "OLT Global Rule Params", "OLT rule parameters", Categories.Classification, null)
            {
            }

            /// <summary>
            /// Creates new descriptor instances on every enumeration, in the order Flags,
            /// RulesCount, Rules, so two enumerations never share descriptor objects.
            /// </summary>
            public override IEnumerable<IFieldDescriptor> GetFields()
            {
                yield return new OltGlobalRuleParams_FlagsFieldDescriptor();
                yield return new OltGlobalRuleParams_RulesCountFieldDescriptor();
                yield return new OltGlobalRuleParams_RulesFieldDescriptor();
            }
        }

        /// <summary>
        /// Global rule settings and flags.
        /// </summary>
        internal class OltGlobalRuleParams_FlagsFieldDescriptor : FieldDescriptor<OltGlobalRulesFlags, OltGlobalRuleParams>
        {
            public OltGlobalRuleParams_FlagsFieldDescriptor()
                : base("Flags", "Flags", "Global flags")
            {
            }

            public override OltGlobalRulesFlags GetValue(OltGlobalRuleParams parent)
            {
                return parent.Flags;
            }

            public override void SetValue(OltGlobalRuleParams parent, OltGlobalRulesFlags value)
            {
                parent.Flags = value;
            }
        }

        /// <summary>
        /// Number of rule entries.
        /// </summary>
        internal class OltGlobalRuleParams_RulesCountFieldDescriptor : FieldDescriptor<byte, OltGlobalRuleParams>
        {
            public OltGlobalRuleParams_RulesCountFieldDescriptor()
                : base("RulesCount", "Rules Count", "Number of elements in Rules")
            {
            }

            /// <summary>
            /// Reports false and overrides only GetValue, so this descriptor offers no way to edit
            /// the count; the value is read straight from parent.RulesCount.
            /// </summary>
            public override bool CanSetValue
            {
                get { return false; }
            }

            public override byte GetValue(OltGlobalRuleParams parent)
            {
                return parent.RulesCount;
            }
        }

        /// <summary>
        /// OLT rules.
        /// </summary>
        internal class OltGlobalRuleParams_RulesFieldDescriptor : FieldDescriptor<BoundedList<OltRuleEntry>, OltGlobalRuleParams>
        {
            public OltGlobalRuleParams_RulesFieldDescriptor()
                : base("Rules", "Rules", "OLT rules")
            {
            }

            /// <summary>
            /// The only non-null argument is a fresh RulesCount descriptor, the field described as
            /// the number of elements in Rules, which is the same type GetFields yields just before
            /// Rules.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<OltRuleEntry>(null, null, new OltGlobalRuleParams_RulesCountFieldDescriptor(), null);
            }

            public override BoundedList<OltRuleEntry> GetValue(OltGlobalRuleParams parent)
            {
                return parent.Rules;
            }

            /// <summary>
            /// Replaces the whole list on the parent; this descriptor does nothing to RulesCount.
            /// </summary>
            public override void SetValue(OltGlobalRuleParams parent, BoundedList<OltRuleEntry> value)
            {
                parent.Rules = value;
            }
        }

        /// <summary>
        /// Types of loopback payload.
        /// </summary>
        internal class LoopbackPayloadTypeDescriptor : EnumDescriptor<LoopbackPayloadType, byte>
        {
            public LoopbackPayloadTypeDescriptor()
                : base("LoopbackPayloadType", "Loopback Payload Type", "Types of loopback payload", Categories.Loopback, false)
            {
            }

            /// <summary>
            /// Each entry pairs a name, a label and a description with the byte stored for it:
            /// Incrementing 0x00, Random 0x01, AllOnes 0x02, AllZeroes 0x03. The enum is stored as
            /// a byte, so any new code must fit in 0x00 to 0xFF.
            /// </summary>
            public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
            {
                yield return new EnumEntryDescriptor<byte>("Incrementing", "Incrementing", "Incrementing", 0x00);
                yield return new EnumEntryDescriptor<byte>("Random", "Random", "Random", 0x01);
                yield return new EnumEntryDescriptor<byte>("AllOnes", "All Ones", "All 1s (all Fs)", 0x02);
                yield return new EnumEntryDescriptor<byte>("AllZeroes", "All Zeroes", "All 0s", 0x03);
            }
        }
    }



}
