/*
 * Describes the OltOpticalRunMode enum to the message framework as a byte-backed set of five
 * mutually exclusive modes, numbered 0 to 4, in the OltLowLevel category.
 */
#region Using directives

using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

#endregion

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class OltOpticalRunModeDescriptor : EnumDescriptor<OltOpticalRunMode, Byte>
    {
        public override String ShortName { get { return "OltOpticalRunMode"; } }
        public override String LongName { get { return "OLT Optical Run Mode"; } }
        public override String Description { get { return "Modes of operation for optical power monitoring feature"; } }

        public override ICategory Category
        {
            get { return Categories.OltLowLevel; }
        }

        /// <summary>
        /// Flags is false, so a stored value names exactly one mode. The value 3 is the Idle entry,
        /// not On (1) combined with NoIdle (2).
        /// </summary>
        public override Boolean Flags
        {
            get { return false; }
        }

        /// <summary>
        /// Each entry supplies a short name, display name, description and byte value. Off is 0, so
        /// a zero byte maps to Off; values above 4 have no entry.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
        {
            return new []
                   {
                        new EnumEntryDescriptor<Byte>("Off", "Off", "Suspends collection of rx power and idle power statistics", 0), 
                        new EnumEntryDescriptor<Byte>("On", "On", "Starts collection of rx power and idle stats over the entire range of links", 1), 
                        new EnumEntryDescriptor<Byte>("NoIdle", "No Idle", "Stops collection of rx idle power - useful if you want to use the rx idle power for something else", 2), 
                        new EnumEntryDescriptor<Byte>("Idle", "Idle", "Only rx idle power is monitored", 3), 
                        new EnumEntryDescriptor<Byte>("Single", "Single", "Collects rx power for a single link continuously", 4), 
                   };
        }
    }
}
