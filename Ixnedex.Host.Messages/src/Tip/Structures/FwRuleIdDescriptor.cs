/*
 * Describes FwRuleId to the message framework through three field descriptors. They are listed in
 * the order FwRuleId packs its fields, two state bytes then the 16-bit rule ID, and each reads and
 * writes through the structure's properties.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class FwRuleIdDescriptor : StructureDescriptor<FwRuleId>
    {
        /// <summary>
        /// Filed under the Developer category, with empty descriptions here and for each field.
        /// </summary>
        public FwRuleIdDescriptor()
            : base(
                "FwRuleId",
                "Fw Rule Id",
                "",
                Categories.Developer,
                null)
        { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // A new set of descriptors is built on every call.
            return new IFieldDescriptor[] 
            {
                new FwRuleId_InstalledStateFieldDescriptor(),
                
                new FwRuleId_DesiredStateFieldDescriptor(),
                
                new FwRuleId_RuleIdFieldDescriptor()
            };
        }
    }

    internal class FwRuleId_InstalledStateFieldDescriptor : FieldDescriptor<byte, FwRuleId>
    {
        public FwRuleId_InstalledStateFieldDescriptor()
            : base("InstalledState", "Installed State", "")
        { }

        public override byte GetValue(FwRuleId parent)
        {
            return parent.InstalledState;
        }

        public override void SetValue(FwRuleId parent, byte value)
        {
            // Setting through the property raises a change notification only if the value differs.
            parent.InstalledState = value;
        }

    }

    internal class FwRuleId_DesiredStateFieldDescriptor : FieldDescriptor<byte, FwRuleId>
    {
        public FwRuleId_DesiredStateFieldDescriptor()
            : base("DesiredState", "Desired State", "")
        { }

        public override byte GetValue(FwRuleId parent)
        {
            return parent.DesiredState;
        }

        public override void SetValue(FwRuleId parent, byte value)
        {
            // Same rule as InstalledState: an unchanged value raises no notification.
            parent.DesiredState = value;
        }

    }

    internal class FwRuleId_RuleIdFieldDescriptor : FieldDescriptor<UInt16, FwRuleId>
    {
        public FwRuleId_RuleIdFieldDescriptor()
            : base("RuleId", "Rule Id", "")
        { }

        public override UInt16 GetValue(FwRuleId parent)
        {
            return parent.RuleId;
        }

        public override void SetValue(FwRuleId parent, UInt16 value)
        {
            // Any 16-bit value is accepted; the property does no range check.
            parent.RuleId = value;
        }

    }

}
