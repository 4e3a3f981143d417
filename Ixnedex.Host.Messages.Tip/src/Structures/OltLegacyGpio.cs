/*
 * Defines the two legacy GPIO pin directions as a byte enum, Input = 0 and Output = 1, with a
 * descriptor that publishes them under the low-level OLT category.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum OltLegacyGpioDir : byte
    {
        Input = 0,
        Output = 1,
    }

    internal sealed class OltLegacyGpioDirDescriptor : EnumDescriptor<OltLegacyGpioDir, byte>
    {
        // Static "object" members

        public override string ShortName { get { return "OltLegacyGpioDir"; } }
        public override string LongName { get { return "OLT Legacy Gpio Dir"; } }
        public override string Description { get { return "Old-style GPIO direction"; } }

        public override ICategory Category { get { return Categories.OltLowLevel; } }

        /// <summary>
        /// Not a flag set: a value names exactly one direction, so the two entries are never
        /// combined.
        /// </summary>
        public override Boolean Flags { get { return false; } }

        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
                {
                    new EnumEntryDescriptor<byte>("Input", "Input", "Input pin", (byte)OltLegacyGpioDir.Input),
                    new EnumEntryDescriptor<byte>("Output", "Output", "Output pin", (byte)OltLegacyGpioDir.Output),
                };
        }
    }
}
