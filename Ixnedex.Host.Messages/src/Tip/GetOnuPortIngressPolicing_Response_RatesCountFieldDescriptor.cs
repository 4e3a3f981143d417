/*
 * Gives a read-only count of Rates entries, linked as the count field of the Rates descriptor; the
 * policing utility writes it as one byte before the entries and reads it back first.
 */
using System;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetOnuPortIngressPolicing_Response_RatesCountFieldDescriptor : FieldDescriptor<byte, GetOnuPortIngressPolicingResponseBase>
    {
        public GetOnuPortIngressPolicing_Response_RatesCountFieldDescriptor() :
            base("RatesCount", "Rates Count", "Number of elements in Rates") { }

        public override Boolean CanSetValue { get { return false; } }

        public override byte GetValue(GetOnuPortIngressPolicingResponseBase parent) { return parent.RatesCount; }
    }
}
