/*
 * Describes the OnuSchedAlgorithm enum to the message framework. It supplies the enum's name,
 * display name, description and category, and lists the entries with their raw Byte values.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OnuSchedAlgorithmDescriptor : EnumDescriptor<OnuSchedAlgorithm, Byte>
    {
        public OnuSchedAlgorithmDescriptor()
            : base("OnuSchedAlgorithm",
                   "ONU Sched Algorithm",
                   "Scheduling algorithms",
                   Categories.SwitchProvisioning,
                   true)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
        {
            // StrictPri at 0x01 is the only entry listed, and a new array is built on each call.
            return new EnumEntryDescriptor<Byte>[]
            {           
                new EnumEntryDescriptor<Byte>("StrictPri", "Strict Pri", "Strict priority scheduling", 0x01),
            };
        }
    }
}
