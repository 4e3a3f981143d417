/*
 * Describes the ushort-backed DomainFlags enum to the message framework: its names, description,
 * category and its two named values.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    sealed class DomainFlagsDescriptor : EnumDescriptor<DomainFlags, ushort>
    {
        public override string ShortName
        {
            get { return "DomainFlags"; }
        }
        public override string LongName
        {
            get { return "Domain Flags"; }
        }
        public override string Description
        {
            get { return "OLT domain flags"; }
        }
        public override ICategory Category
        {
            get { return Categories.Domain; }
        }

        /// <summary>
        /// True marks the values as bits that may be combined in one field.
        /// </summary>
        public override bool Flags
        {
            get { return true; }
        }

        /// <summary>
        /// Each entry pairs a short name, display name and description with the enum value cast to
        /// ushort.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            yield return new EnumEntryDescriptor<ushort>("DiscardUnknownMac", "Discard Unknown MAC", "Discard unknown MAC", (ushort)DomainFlags.DiscardUnknownMac);
            yield return new EnumEntryDescriptor<ushort>("Dedicated", "Dedicated", "Dedicated domain", (ushort)DomainFlags.Dedicated);
        }
    }
}
