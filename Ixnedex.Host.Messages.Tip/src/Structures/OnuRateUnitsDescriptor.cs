/*
 * Describes the OnuRateUnits enumeration to the message framework under SwitchProvisioning, with
 * two units stored as a byte.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class OnuRateUnitsDescriptor : EnumDescriptor<OnuRateUnits, byte>
    {
        public override string ShortName { get { return "OnuRateUnits"; } }

        public override string LongName { get { return "ONU Rate Units"; } }

        public override string Description { get { return "Traffic rate units"; } }

        public override ICategory Category { get { return Categories.SwitchProvisioning; } }

        public override bool Flags { get { return false; } }

        /// <summary>
        /// Returns a new array on each call: Kbps is 0 and FramesPerSec is 1, each with a short
        /// name, display name and description.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("Kbps", "Kbps", "Kilobits per second", 0),
                new EnumEntryDescriptor<byte>("FramesPerSec", "Frames Per Sec", "Frames per second", 1),
            };
        }
    }
}
