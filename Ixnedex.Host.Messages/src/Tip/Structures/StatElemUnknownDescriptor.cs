/*
 * Describes StatElemUnknown to the message framework under the Statistics category with no length
 * field, exposing its only field, Element, as a raw byte.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class StatElemUnknownDescriptor : StructureDescriptor<StatElemUnknown>
    {
        public StatElemUnknownDescriptor() : base ("StatElemUnknown", "Stat Elem Unknown", "A catch-all for stat identifiers in an unknown group", Categories.Statistics, (ILengthFieldInfo) null)
        {}

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] { new StatElemUnknown_ElementFieldDescriptor()};
        }
    }

    /// <summary>
    /// Gets and sets Element through the property, so setting an unchanged value raises no
    /// PropertyChanged event.
    /// </summary>
    internal class StatElemUnknown_ElementFieldDescriptor : FieldDescriptor<byte, StatElemUnknown>
    {
        public StatElemUnknown_ElementFieldDescriptor() : base ("Element", "Element", "Statistic element")
        {}

        public override byte GetValue(StatElemUnknown parent)
        {
            return parent.Element;
        }

        public override void SetValue(StatElemUnknown parent, byte value)
        {
            parent.Element = value;
        }
    }
}
