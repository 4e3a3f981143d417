/*
 * Describes the PassThroughAction enum as a byte for the message framework, giving each member a
 * name, display label and help text under the Orphan category.
 */
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class PassThroughActionDescriptor : EnumDescriptor<PassThroughAction, byte>
    {
        public PassThroughActionDescriptor()
            : base("PassThroughAction",
                   "Pass Through Action",
                   "Pass-through actions possible",
                   Ixnedex.Host.Messages.Tip.Categories.Orphan,
                   false)
        { }



        /// <summary>
        /// There are four entries with values 0 to 3. Even values drop and odd values forward, with
        /// 0 and 1 acting in hardware and 2 and 3 in software.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new[]
                {
                    new EnumEntryDescriptor<byte>("DropHardware", "Drop Hardware", "Drop in hardware", 0),
                    new EnumEntryDescriptor<byte>("ForwardHardware", "Forward Hardware", "Froward in hardware", 1),
                    new EnumEntryDescriptor<byte>("DropSoftware", "Drop Software", "Drop in software", 2),
                    new EnumEntryDescriptor<byte>("ForwardSoftware", "Forward Software", "Forward in software", 3),
                };
        }
    }
}
