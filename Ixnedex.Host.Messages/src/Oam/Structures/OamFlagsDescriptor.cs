/*
 * Gives the framework the name, category and named entries for the 16-bit OamFlags values. The
 * constructor sets the descriptive text and the flag mode, and GetEntries supplies one entry per
 * defined bit. Each entry stores the enum member converted to UInt16.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Lists the protocol flag bits; isFlaggable lets several be combined in one value.
    /// </summary>
    internal class OamFlagsDescriptor
        :
        EnumDescriptor<OamFlags,UInt16> 
    {
        #region Construction
        /// <summary>
        /// isFlags is true here, while LorretorFileOpDescriptor passes false for its plain values.
        /// </summary>
        public OamFlagsDescriptor()
            :
            base(shortName: "OamFlags",
                 longName: "Oam Flags",
                 description: "",
                 category: Categories.Misc,
                 isFlags: true
                )
        {
        }
        #endregion

        #region MessageFramework.EnumDescriptor<OamFlags,UInt16> Members
        /// <summary>
        /// A new array is built on each call. The seven entries cover bits 0 through 6, so bit 7
        /// and the whole high byte have no named entry. For example, LocalStable plus RemoteStable
        /// give 16 + 64 = 80.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<UInt16>> GetEntries()
        {
            // Each entry is a single bit from 1 to 64; example: LinkFault plus DyingGasp combine
            // to 3.
            return new EnumEntryDescriptor< UInt16  >[]
            {
                   new EnumEntryDescriptor< UInt16  >( shortName: "LinkFault", longName: "Link Fault", description: "",
                   value: (UInt16)OamFlags.LinkFault /* 1 */)
                   , new EnumEntryDescriptor< UInt16  >( shortName: "DyingGasp", longName: "Dying Gasp", description: "",
                   value: (UInt16)OamFlags.DyingGasp /* 2 */)
                   , new EnumEntryDescriptor< UInt16  >( shortName: "CriticalEvent", longName: "Critical Event", description: "",
                   value: (UInt16)OamFlags.CriticalEvent /* 4 */)
                   , new EnumEntryDescriptor< UInt16  >( shortName: "LocalEvaluating", longName: "Local Evaluating", description: "",
                   value: (UInt16)OamFlags.LocalEvaluating /* 8 */)
                   , new EnumEntryDescriptor< UInt16  >( shortName: "LocalStable", longName: "Local Stable", description: "",
                   value: (UInt16)OamFlags.LocalStable /* 16 */)
                   , new EnumEntryDescriptor< UInt16  >( shortName: "RemoteEvaluating", longName: "Remote Evaluating", description: "",
                   value: (UInt16)OamFlags.RemoteEvaluating /* 32 */)
                   , new EnumEntryDescriptor< UInt16  >( shortName: "RemoteStable", longName: "Remote Stable", description: "",
                   value: (UInt16)OamFlags.RemoteStable /* 64 */)
            };
        }
        #endregion
    }
}
