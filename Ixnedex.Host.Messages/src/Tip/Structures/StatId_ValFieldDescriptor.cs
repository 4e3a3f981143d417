/*
 * Reads and writes the Val element of a StatId for the framework. Writes use the property setter,
 * which throws on null and ignores a value that is the same reference.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    class StatId_ValFieldDescriptor : FieldDescriptor<StatElemBase, StatId>
    {
        public StatId_ValFieldDescriptor()
            : base("Val", "Val", "Statistic group and element")
        {
        }

        public override StatElemBase GetValue(StatId parent)
        {
            return parent.Val;
        }

        public override void SetValue(StatId parent, StatElemBase value)
        {
            parent.Val = value;
        }
    }
}
