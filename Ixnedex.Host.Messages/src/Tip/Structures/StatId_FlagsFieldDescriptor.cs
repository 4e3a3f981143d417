/*
 * Reads and writes the Flags of a StatId for the framework. Writes go through the property, so a
 * changed value raises PropertyChanged and an equal value does nothing.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    class StatId_FlagsFieldDescriptor : FieldDescriptor<StatFlags, StatId>
    {
        public StatId_FlagsFieldDescriptor()
            : base("Flags", "Flags", "Statistic flags")
        {
        }

        public override StatFlags GetValue(StatId parent)
        {
            return parent.Flags;
        }

        public override void SetValue(StatId parent, StatFlags value)
        {
            parent.Flags = value;
        }
    }
}
