/*
 * Describes the byte-valued TelbezoPortType enumeration to the message framework under the Misc
 * category. Each entry pairs a code name with a display name, an empty description and the byte
 * that encodes it. GetEntries returns a new array on every call, in ascending value order.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;


namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Display entries for the TELBEZO port type byte; values 1 to 5.
    /// </summary>
    class TelbezoPortTypeDescriptor : EnumDescriptor<TelbezoPortType, byte>
    {
        public TelbezoPortTypeDescriptor() :
            base("TelbezoPortType", "TELBEZO Port Type", "", Categories.Misc, false)
        {
        }
        
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[] {
                new EnumEntryDescriptor<byte>("Ethernet", "Ethernet", "", 0x01),
                new EnumEntryDescriptor<byte>("Voip", "VoIP", "", 0x02),
                new EnumEntryDescriptor<byte>("Adsl2Plus", "ADSL2+", "", 0x03),
                new EnumEntryDescriptor<byte>("Vdsl2", "VDSL2", "", 0x04),
                new EnumEntryDescriptor<byte>("E1", "E1", "", 0x05),
            };
        }
    }
}
