/*
 * Exposes LinkEntriesCount on GetL3AllDhcpEntriesResponseBase as a read-only field, with
 * CanSetValue returning false and only GetValue overridden. The LinkEntries descriptor uses this
 * one as its count field.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    internal class GetL3AllDhcpEntries_Response_LinkEntriesCountFieldDescriptor
        : FieldDescriptor<Byte, GetL3AllDhcpEntriesResponseBase>
    {
        public GetL3AllDhcpEntries_Response_LinkEntriesCountFieldDescriptor()
            : base("LinkEntriesCount", "Link Entries Count", "Number of elements in Link Entries")
        {
        }

        /// <summary>
        /// Returning false marks the count as derived data that callers must not write.
        /// </summary>
        public override Boolean CanSetValue
        {
            get { return false; }
        }

        public override Byte GetValue(GetL3AllDhcpEntriesResponseBase parent)
        {
            return parent.LinkEntriesCount;
        }
    }
}
