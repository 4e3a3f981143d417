/*
 * Describes the LorretorFileOp enumeration to the message framework as an enum carried in 16 bits,
 * listing each member with its display names.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class LorretorFileOpDescriptor
        :
        EnumDescriptor<LorretorFileOp,UInt16> 
    {
        #region Construction
        /// <summary>
        /// Because isFlags is false, the framework treats each value as a single choice rather than
        /// a combination of bits.
        /// </summary>
        public LorretorFileOpDescriptor()
            :
            base(shortName: "LorretorFileOp",
                 longName: "LORRETOR File Op",
                 description: "",
                 category: Categories.Misc,
                 isFlags: false
                )
        {
        }
        #endregion

        #region MessageFramework.EnumDescriptor<LorretorFileOp,UInt16> Members
        public override IEnumerable<EnumEntryDescriptor<UInt16>> GetEntries()
        {
            // Each value is taken from the enum by cast, so renumbering the enum changes what the
            // descriptor reports. The inline comments only record the numbers and would not change
            // with it. The five entries cover Head, Data, End, Index and Ack, and any enum member
            // not listed here gets no entry.
            return new EnumEntryDescriptor< UInt16  >[]
            {
                   new EnumEntryDescriptor< UInt16  >( shortName: "Head", longName: "Head", description: "",
                   value: (UInt16)LorretorFileOp.Head /* 0 */)
                   , new EnumEntryDescriptor< UInt16  >( shortName: "Data", longName: "Data", description: "",
                   value: (UInt16)LorretorFileOp.Data /* 256 */)
                   , new EnumEntryDescriptor< UInt16  >( shortName: "End", longName: "End", description: "",
                   value: (UInt16)LorretorFileOp.End /* 512 */)
                   , new EnumEntryDescriptor< UInt16  >( shortName: "Index", longName: "Index", description: "",
                   value: (UInt16)LorretorFileOp.Index /* 768 */)
                   , new EnumEntryDescriptor< UInt16  >( shortName: "Ack", longName: "Ack", description: "",
                   value: (UInt16)LorretorFileOp.Ack /* 29184 */)
            };
        }
        #endregion
    }
}
