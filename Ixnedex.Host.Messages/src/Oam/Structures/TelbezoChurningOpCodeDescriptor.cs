/*
 * Names the two churning operation codes carried as one byte: NewKeyRequest as 0 and
 * NewChurningKey as 1. The latter is the code that TelbezoChurningProvNewChurningKey pins as its
 * classifier.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoChurningOpCodeDescriptor
        : EnumDescriptor<TelbezoChurningOpCode, byte>
    {
        public TelbezoChurningOpCodeDescriptor()
            : base("TelbezoChurningOpCode", "TELBEZO Churning Op Code", "",
            Categories.Misc, false) {}

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
                {
                     new EnumEntryDescriptor<byte>("NewKeyRequest", "New Key Request", "", 0), 
                     new EnumEntryDescriptor<byte>("NewChurningKey", "New Churning Key", "", 1)
                };
        }
    }

}
