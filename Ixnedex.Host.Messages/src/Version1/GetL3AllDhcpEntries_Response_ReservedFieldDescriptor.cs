/*
 * Exposes the UInt16 Reserved field of GetL3AllDhcpEntriesResponseBase for reading and writing
 * through the parent's Reserved property.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    internal class GetL3AllDhcpEntries_Response_ReservedFieldDescriptor
        : FieldDescriptor<UInt16, GetL3AllDhcpEntriesResponseBase>
    {
        public GetL3AllDhcpEntries_Response_ReservedFieldDescriptor()
            : base("Reserved", "Reserved", "Reserved -- do not use")
        {
        }

        public override UInt16 GetValue(GetL3AllDhcpEntriesResponseBase parent)
        {
            return parent.Reserved;
        }

        public override void SetValue(GetL3AllDhcpEntriesResponseBase parent, UInt16 value)
        {
            parent.Reserved = value;
        }
    }
}
