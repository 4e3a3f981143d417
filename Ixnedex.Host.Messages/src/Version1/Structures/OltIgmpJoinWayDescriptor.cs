/*
 * Describes the OltIgmpJoinWay enum, stored as a byte in the Igmp category, with three named
 * entries: responding to queries, removal when no query response comes, and normal operation.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    internal class OltIgmpJoinWayDescriptor : EnumDescriptor<OltIgmpJoinWay, byte>
    {
        public OltIgmpJoinWayDescriptor()
            : base("OltIgmpJoinWay", "OLT IGMP Join Way", "Modes in which an IGMP group can be joined", Categories.Igmp, true) { }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Each entry's number is taken from the enum and cast to byte, matching the
            // descriptor's byte underlying type.
            return new EnumEntryDescriptor<byte>[]
                {
                    new EnumEntryDescriptor<byte>("RespondToQueries", "Respond To Queries", "Respond to queries", (byte)OltIgmpJoinWay.RespondToQueries),
                    new EnumEntryDescriptor<byte>("RemoveOnNoQueryResponse", "Remove On No Query Response", "Remove when there's no query response", (byte)OltIgmpJoinWay.RemoveOnNoQueryResponse),
                    new EnumEntryDescriptor<byte>("Normal", "Normal", "Normal operation", (byte)OltIgmpJoinWay.Normal)
                };
        }
    }
}
