/*
 * Describes the OltLegacyGpioDir enumeration to the message framework as a byte-valued enum with
 * two named entries, filed under the OltLowLevel category.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    // Old-style GPIO direction
    // 0 - Input pin
    // 1 - Output pin
    internal class OltLegacyGpioDirDescriptor : EnumDescriptor<OltLegacyGpioDir, byte>
    {
        public OltLegacyGpioDirDescriptor() :
            base("OltLegacyGpioDir", "OLT Legacy Gpio Dir", "Old-style GPIO direction", Categories.OltLowLevel, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // A new array is built on every call, so each caller gets its own entry set.
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("Input","Input","Input pin", (byte)0),
                new EnumEntryDescriptor<byte>("Output","Output","Output pin", (byte)1),
            };
        }
    }
}
