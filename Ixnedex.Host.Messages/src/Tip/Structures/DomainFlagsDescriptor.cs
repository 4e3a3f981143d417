/*
 * Describes the DomainFlags enumeration for descriptor-driven code. It gives the ushort underlying
 * type and, for each entry, a name, display name, description and numeric value.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Domain Flags Descpriptor
    /// </summary>
    internal class DomainFlagsDescriptor : EnumDescriptor<
        DomainFlags,
        ushort>
    {
        public DomainFlagsDescriptor()
            :base(
                "DomainFlags",
                "Domain Flags",
                "OLT domain flags",
                Categories.Domain,
                true)
        {}

        /// <summary>
        /// A new array is built on each call.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            // Each value is a single bit, so values can be ORed together. For example, 0x0003 sets
            // both DiscardUnknownMac and Dedicated, and 0xC000 sets NotAutoActivate and
            // TenGBypass. Bits 0x0004 through 0x2000 have no entry here.
            return new EnumEntryDescriptor<ushort>[]{
                new EnumEntryDescriptor<ushort>(
                    "DiscardUnknownMac",
                    "Discard Unknown MAC",
                    "Discard unknown MAC",
                    0x0001),
                new EnumEntryDescriptor<ushort>(
                    "Dedicated",
                    "Dedicated",
                    "Dedicated domain",
                    0x0002),
                new EnumEntryDescriptor<ushort>(
                    "NotAutoActivate",
                    "Not Auto Activate",
                    "Don't auto activate the domain",
                    0x4000),
                new EnumEntryDescriptor<ushort>(
                    "TenGBypass",
                    "10G Bypass",
                    "10G bypass domain",
                    0x8000),
            };
        }
    }
}
