/*
 * Gives the framework get and set access to DestinationUsage.UsageCount under the name
 * "UsageCount". Setting through it uses the property, so PropertyChanged fires only when the count
 * changes.
 */
using System;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Usage count
    /// </summary>
    internal class DestinationUsage_UsageCountFieldDescriptor : FieldDescriptor<UInt16, DestinationUsage>
    {
        public DestinationUsage_UsageCountFieldDescriptor()
            : base("UsageCount", "Usage Count", "Usage count")
        {
        }

        public override UInt16 GetValue(DestinationUsage parent)
        {
            return parent.UsageCount;
        }

        public override void SetValue(DestinationUsage parent, UInt16 value)
        {
            parent.UsageCount = value;
        }
    }
}
