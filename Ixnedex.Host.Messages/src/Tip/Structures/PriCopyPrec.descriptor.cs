/*
 * Describes the PriCopyPrec enum as a byte under the Classification category, listing how two
 * priority selectors, A and B, may be combined.
 */
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class PriCopyPrecDescriptor : EnumDescriptor<PriCopyPrec, byte>
    {
        public PriCopyPrecDescriptor()
            : base("PriCopyPrec",
                   "Pri Copy Prec",
                   "Priority precedence selectors",
                   Ixnedex.Host.Messages.Tip.Categories.Classification,
                   false)
        { }

        /// <summary>
        /// Values 0 and 1 select a single source, while 2 and 3 use both with the first-named
        /// source taking precedence, so AoverB is 2.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new[]
                {
                    new EnumEntryDescriptor<byte>("A", "A", "A Only", 0x0),
                    new EnumEntryDescriptor<byte>("B", "B", "B Only", 0x1),
                    new EnumEntryDescriptor<byte>("AoverB", "Aover B", "A Over B", 0x2),
                    new EnumEntryDescriptor<byte>("BoverA", "Bover A", "B Over A", 0x3)
                };
        }
    }
}
