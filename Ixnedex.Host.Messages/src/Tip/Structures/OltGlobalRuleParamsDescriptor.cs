/*
 * Exposes OltGlobalRuleParams to the message framework as three fields in wire order: Flags,
 * RulesCount and Rules. Each field descriptor reads and writes the matching property, so framework
 * edits pass through that property's change check and validation.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OltGlobalRuleParamsDescriptor : StructureDescriptor<OltGlobalRuleParams>
    {
        public OltGlobalRuleParamsDescriptor()
            : base("OltGlobalRuleParams", "OLT Global Rule Params", "OLT rule parameters", Categories.Classification)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                 new OltGlobalRuleParams_FlagsFieldDescriptor(),
                 new OltGlobalRuleParams_RulesCountFieldDescriptor(),
                 new OltGlobalRuleParams_RulesFieldDescriptor(),
             };
        }
    }

    internal class OltGlobalRuleParams_FlagsFieldDescriptor : FieldDescriptor<OltGlobalRulesFlags, OltGlobalRuleParams>
    {
        public OltGlobalRuleParams_FlagsFieldDescriptor() : base("Flags", "Flags", "Global flags") { }

        public override OltGlobalRulesFlags GetValue(OltGlobalRuleParams parent)
        {
            return parent.Flags;
        }

        public override void SetValue(OltGlobalRuleParams parent, OltGlobalRulesFlags value)
        {
            parent.Flags = value;
        }
    }

    internal class OltGlobalRuleParams_RulesCountFieldDescriptor : FieldDescriptor<byte, OltGlobalRuleParams>
    {
        public OltGlobalRuleParams_RulesCountFieldDescriptor() : base("RulesCount", "Rules Count", "Number of elements in Rules") { }

        /// <summary>
        /// RulesCount is derived from the list length, so this descriptor reports that it cannot be
        /// set and overrides only the getter.
        /// </summary>
        public override bool CanSetValue { get { return false; } }

        public override byte GetValue(OltGlobalRuleParams parent)
        {
            return parent.RulesCount;
        }
    }

    internal class OltGlobalRuleParams_RulesFieldDescriptor : FieldDescriptor<BoundedList<OltRuleEntry> , OltGlobalRuleParams>
    {
        public OltGlobalRuleParams_RulesFieldDescriptor() : base("Rules", "Rules", "OLT rules") { }

        public override IListFieldInfo GetListInfo()
        {
            // Links the Rules list to a new RulesCount descriptor; the other ListFieldInfo
            // arguments are null.
            return new ListFieldInfo<OltRuleEntry>(null, null,
                new OltGlobalRuleParams_RulesCountFieldDescriptor(),null);
        }

        public override BoundedList<OltRuleEntry> GetValue(OltGlobalRuleParams parent)
        {
            return parent.Rules;
        }

        public override void SetValue(OltGlobalRuleParams parent, BoundedList<OltRuleEntry> value)
        {
            // Throws through the Rules setter if value is null or its bounds differ from the
            // current list's.
            parent.Rules = value;
        }
    }
}
