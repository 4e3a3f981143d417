/*
 * Exposes TestMultiResponseRequest.ResponseLengths to the framework as a list field of UInt16
 * values; reads and writes both go through the request's property.
 */
using System;

using Utilities;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	internal class TestMultiResponse_Request_ResponseLengthsFieldDescriptor : FieldDescriptor<BoundedList<UInt16>, TestMultiResponseRequest>
	{
		public TestMultiResponse_Request_ResponseLengthsFieldDescriptor()
			: base("ResponseLengths", "Response Lengths",
		"The total size of the message to be split up and returned (the sum of these values)")
        {
        }

		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<UInt16>(null, null, null, null);
		}

		public override BoundedList<UInt16> GetValue(TestMultiResponseRequest parent)
		{
			return parent.ResponseLengths;
		}

		public override void SetValue(TestMultiResponseRequest parent, BoundedList<UInt16> value)
		{
			// The property's rules apply here: a null list, or one whose entry bounds differ from
			// the current list, throws, and the same list object is ignored.
			parent.ResponseLengths = value;
		}
	}
}
