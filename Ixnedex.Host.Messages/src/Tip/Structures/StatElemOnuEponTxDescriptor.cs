/*
 * Describes StatElemOnuEponTx to the message framework: its name, display name, description,
 * Statistics category and lack of a length field, plus one field, Element, whose accessor reads
 * and writes through the Element property.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class StatElemOnuEponTxDescriptor : StructureDescriptor<StatElemOnuEponTx>
    {
        public StatElemOnuEponTxDescriptor() : base ("StatElemOnuEponTx", "Stat Elem ONU EPON Tx", "Uniquely identifies a statistic in the group 'OnuEponTx'", Categories.Statistics, (ILengthFieldInfo) null)
        {}

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Returns a fresh array on each call. Setting through the field descriptor uses the
            // property setter, so PropertyChanged fires only when the value changes.
            return new IFieldDescriptor[] { new StatElemOnuEponTx_ElementFieldDescriptor()};
        }
    }

    internal class StatElemOnuEponTx_ElementFieldDescriptor : FieldDescriptor<StatOnuEponTx, StatElemOnuEponTx>
    {
        public StatElemOnuEponTx_ElementFieldDescriptor() : base ("Element", "Element", "Statistic element")
        {}

        public override StatOnuEponTx GetValue(StatElemOnuEponTx parent)
        {
            return parent.Element;
        }

        public override void SetValue(StatElemOnuEponTx parent, StatOnuEponTx value)
        {
            parent.Element = value;
        }
    }
}
