/*
 * Describes the OltMessageOptionResponse enumeration to the message framework as ushort values in
 * the OltManagement category, giving each entry a name and a display label.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OltMessageOptionResponseDescriptor
            : EnumDescriptor<OltMessageOptionResponse, ushort>
    {
        public OltMessageOptionResponseDescriptor()
            : base("OltMessageOptionResponse", "OLT Message Option Response", "",
                    Categories.OltManagement, false)
        {
        }
        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            // Only two entries are listed, 0x0000 and 0x0002; there is no entry for 0x0001.
            return new EnumEntryDescriptor<ushort>[]
            {
                new EnumEntryDescriptor<ushort>("Respond", "Respond", "", 0x0000), 
                new EnumEntryDescriptor<ushort>("DoNotRespond", "Do Not Respond", "", 0x0002), 
            };
        }
    }
}
