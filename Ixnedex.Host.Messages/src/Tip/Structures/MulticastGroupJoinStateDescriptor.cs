/*
 * Describes the MulticastGroupJoinState enum for the framework. Each entry pairs an identifier, a
 * display name and a description with the member's value cast to Byte. The six entries cover four
 * local states (Stateless, Pinned, Normal and NoChange) and two remote joins that differ only in
 * whether reports are sent upstream.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class MulticastGroupJoinStateDescriptor : EnumDescriptor<MulticastGroupJoinState, Byte>
    {
        public MulticastGroupJoinStateDescriptor()
            : base("MulticastGroupJoinState", "Multicast Group Join State", "Modes in which an IPMC group can be joined", Categories.Igmp, true)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
        {
            // A member added to MulticastGroupJoinState needs its own entry here; the array is
            // rebuilt on every call.
            return new []{
                new EnumEntryDescriptor<Byte>( "Stateless", "Stateless", "Local join state is/will be 'stateless'", (Byte)MulticastGroupJoinState.Stateless ),
                new EnumEntryDescriptor<Byte>( "Pinned", "Pinned", "Local join state is/will be 'pinned'", (Byte)MulticastGroupJoinState.Pinned ),
                new EnumEntryDescriptor<Byte>( "Normal", "Normal", "Local join state is/will be 'normal'", (Byte)MulticastGroupJoinState.Normal ),
                new EnumEntryDescriptor<Byte>( "NoChange", "No Change", "Local join state will not be changed or is not joined locally", (Byte)MulticastGroupJoinState.NoChange ),
                new EnumEntryDescriptor<Byte>( "RemoteDoNotSendReport", "Remote (Do Not Send Report Upstream)", "Join remotely, do not send reports upstream", (Byte)MulticastGroupJoinState.RemoteDoNotSendReport ),
                new EnumEntryDescriptor<Byte>( "RemoteSendReport", "Remote (Send Report Upstream)", "Join remotely, send reports upstream", (Byte)MulticastGroupJoinState.RemoteSendReport )
            };
        }
    }
}
