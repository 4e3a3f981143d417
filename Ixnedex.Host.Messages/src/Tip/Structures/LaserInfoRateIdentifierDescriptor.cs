/*
 * Describes the byte-valued LaserInfoRateIdentifier enum for generic display, giving its name,
 * label, description and category, and one entry for each value from 0 to 4.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class LaserInfoRateIdentifierDescriptor : EnumDescriptor<LaserInfoRateIdentifier, byte>
    {
        public LaserInfoRateIdentifierDescriptor()
            : base("LaserInfoRateIdentifier", "Laser Info Rate Identifier",
                   "Laser info: optional industry standard definitions of Rate_Select or Application_Select behavior",
                   Categories.OltLowLevel, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Sized for exactly five entries, so adding a value needs a larger array and a new
            // slot. A new array is built on each call, so a caller that changes it affects no one
            // else.
            EnumEntryDescriptor<byte>[] ret = new EnumEntryDescriptor<byte>[5];
            // Each entry gives a name, a display label and a description, with the byte value
            // last, so this entry is 0 and the final one is 4.
            ret[0] = new EnumEntryDescriptor<byte>("Unspecified", "Unspecified",
                                                   "Unspecified", 0);
            ret[1] = new EnumEntryDescriptor<byte>("Sff8079", "Sff8079",
                                                   "Reserved for SFF-8079 (4/2/1G Rate_Select & AS0/AS1)", 1);
            ret[2] = new EnumEntryDescriptor<byte>("Sff8431RxOnly", "Sff8431 Rx Only",
                                                   "Reserved for SFF-8431 (8/4/2G Rx Rate_Select only)", 2);
            ret[3] = new EnumEntryDescriptor<byte>("Sff8431RxAndTx", "Sff8431 Rx And Tx",
                                                   "Reserved for SFF-8431 (8/4/2G Rx Independant Rx & Tx Rate_Select)", 3);
            ret[4] = new EnumEntryDescriptor<byte>("Sff8431TxOnly", "Sff8431 Tx Only",
                                                   "Reserved for SFF-8431 (8/4/2G Tx Rate_Select only)", 4);
            return ret;
        }
    }
}
