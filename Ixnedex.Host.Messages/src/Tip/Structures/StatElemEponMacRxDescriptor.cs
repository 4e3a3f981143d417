/*
 * Describes the StatElemEponMacRx structure to the message framework under the Statistics
 * category, with a single field descriptor for its Element statistic id.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class StatElemEponMacRxDescriptor : StructureDescriptor<StatElemEponMacRx>
    {
        public StatElemEponMacRxDescriptor()
            : base("StatElemEponMacRx", "Stat Elem EPON MAC Rx", @"Uniquely identifies a statistic in the group 'EponMacRx'", Categories.Statistics)
        {
        }

        /// <summary>
        /// Only Element is exposed as a field; the Group classifier is not listed.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
            new StatElemEponMacRx_ElementFieldDescriptor()
            };
        }
    }

    internal class StatElemEponMacRx_ElementFieldDescriptor : FieldDescriptor<StatEponMacRx, StatElemEponMacRx>
    {
        public StatElemEponMacRx_ElementFieldDescriptor()
            : base("Element", "Element", @"Statistic element")
        {
        }

        public override StatEponMacRx GetValue(StatElemEponMacRx parent)
        {
            return parent.Element;
        }
        /// <summary>
        /// Writing through the Element property raises PropertyChanged only when the new value
        /// differs from the current one.
        /// </summary>
        public override void SetValue(StatElemEponMacRx parent, StatEponMacRx value)
        {
            parent.Element = value;
        }
    }
}
