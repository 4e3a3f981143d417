/*
 * Describes BeltaraOnuRuleClause to the message framework as three field descriptors in packing
 * order: FieldSelect, LookupValue and Op. Each one reads and writes through the matching property
 * of the parent clause, so framework edits raise the same change notifications as direct
 * assignments and raise none for unchanged values.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    class BeltaraOnuRuleClauseDescriptor : StructureDescriptor<BeltaraOnuRuleClause>
    {
        /// <summary>
        /// No length field info is passed; the clause is always 10 bytes when packed.
        /// </summary>
        public BeltaraOnuRuleClauseDescriptor()
            : base("BeltaraOnuRuleClause", "Beltara ONU Rule Clause", "", Categories.Misc, null)
        {
        }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {  new BeltaraOnuRuleClause_FieldSelectFieldDescriptor(),  new BeltaraOnuRuleClause_LookupValueFieldDescriptor(),  new BeltaraOnuRuleClause_OpFieldDescriptor(), };
        }

    }

    class BeltaraOnuRuleClause_FieldSelectFieldDescriptor : FieldDescriptor<BeltaraOnuFieldSelect, BeltaraOnuRuleClause>
    {
        public BeltaraOnuRuleClause_FieldSelectFieldDescriptor()
            : base("FieldSelect", "Field Select", "")
        {
        }
        public override BeltaraOnuFieldSelect GetValue( BeltaraOnuRuleClause parent )
        {
            return parent.FieldSelect;
        }
        public override void SetValue( BeltaraOnuRuleClause parent, BeltaraOnuFieldSelect value )
        {
            // The setter accepts any enum value, so no validation happens here.
            parent.FieldSelect = value;
        }
    }

    class BeltaraOnuRuleClause_LookupValueFieldDescriptor : FieldDescriptor<ulong, BeltaraOnuRuleClause>
    {
        public BeltaraOnuRuleClause_LookupValueFieldDescriptor()
            : base("LookupValue", "Lookup Value", "")
        {
        }
        public override ulong GetValue( BeltaraOnuRuleClause parent )
        {
            return parent.LookupValue;
        }
        public override void SetValue( BeltaraOnuRuleClause parent, ulong value )
        {
            // All 64 bits are stored as given, and Pack writes the full 8 bytes.
            parent.LookupValue = value;
        }
    }

    class BeltaraOnuRuleClause_OpFieldDescriptor : FieldDescriptor<BeltaraOnuRuleOperator, BeltaraOnuRuleClause>
    {
        public BeltaraOnuRuleClause_OpFieldDescriptor()
            : base("Op", "Op", "")
        {
        }
        public override BeltaraOnuRuleOperator GetValue( BeltaraOnuRuleClause parent )
        {
            return parent.Op;
        }
        public override void SetValue( BeltaraOnuRuleClause parent, BeltaraOnuRuleOperator value )
        {
            // An equal operator returns early in the setter without a change event.
            parent.Op = value;
        }
    }
}
