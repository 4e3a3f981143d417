/*
 * Describes the OltPppoeMode enum to the message framework as a 16-bit bit set in the Pppoe
 * category, with five named bits that can be combined.
 */
#region Using directives

using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

#endregion

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class OltPppoeModeDescriptor : EnumDescriptor<OltPppoeMode, UInt16>
    {
        public override String ShortName { get { return "OltPppoeMode"; } }
        public override String LongName { get { return "OLT Pppoe Mode"; } }
        public override String Description { get { return "OLT PPPoE mode bits"; } }

        public override ICategory Category
        {
            get { return Categories.Pppoe; }
        }

        /// <summary>
        /// Flags is true, so entries combine by OR. Snooping plus auto-report is 0x0001 | 0x0002 =
        /// 0x0003, and adding PPPoE+ gives 0x0023.
        /// </summary>
        public override Boolean Flags
        {
            get { return true; }
        }

        /// <summary>
        /// Each entry is a single bit. The literals are written with five hex digits, but the
        /// largest is 0x20, so every entry fits in the UInt16 underlying type.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<UInt16>> GetEntries()
        {
            return new []
                   {
                        new EnumEntryDescriptor<UInt16>("PppoeSnooping", "Pppoe Snooping", "PPPoE Snooping / SW Learning enable", 0x00001), 
                        new EnumEntryDescriptor<UInt16>("PppoeAutoReport", "Pppoe Auto Report", "PPPoE Autonomous Bind / Unbind Reporting enable", 0x00002), 
                        new EnumEntryDescriptor<UInt16>("SendPadtToServer", "Send Padt To Server", "Send PADT to Server (upstream) on Session timeout", 0x00008), 
                        new EnumEntryDescriptor<UInt16>("SendPadtToClient", "Send Padt To Client", "Send PADT to Client (downstream) on Session timeout", 0x00010), 
                        new EnumEntryDescriptor<UInt16>("PppoePlus", "Pppoe Plus", "PPPoE+ feature enable", 0x00020), 
                   };
        }
    }
}
