/*
 * Registers the byte-backed TelbezoPppoeMode enum with the framework under the Telbezo category,
 * giving each byte value a name, a display label and a description.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region Descriptor

    class TelbezoPppoeModeDescriptor
     : EnumDescriptor<TelbezoPppoeMode, byte>
    {
        public TelbezoPppoeModeDescriptor()
            : base("TelbezoPppoeMode", "TELBEZO PPPoE Mode", "TELBEZO PPPoE Mode", Categories.Telbezo, false)
        {
        }
        /// <summary>
        /// Byte 0 maps to Auto, 1 to Chap and 2 to Pap; the last two carry the full protocol names
        /// as descriptions.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[] {
                    new EnumEntryDescriptor<Byte>(@"Auto", @"Auto", @"Auto ", (Byte)0  ),
                    new EnumEntryDescriptor<Byte>(@"Chap", @"CHAP", @"Challenge Handshake Authentication Protocol", (Byte)1  ),
                    new EnumEntryDescriptor<Byte>(@"Pap", @"PAP", @"Password Authentication Protocol", (Byte)2  )
            };
        }
    }


    #endregion Descriptor
}
