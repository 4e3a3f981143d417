/*
 * Exposes TestMultiResponseResponse.RecData to the framework as a list field of bytes, shown in
 * summarized form; reads and writes go through the response's property.
 */
using System;

using Utilities;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	internal class TestMultiResponse_Response_RecDataFieldDescriptor : FieldDescriptor<BoundedList<Byte>, TestMultiResponseResponse>
	{
		public TestMultiResponse_Response_RecDataFieldDescriptor()
			: base("RecData", "Rec Data",
		"The received data -- should be incrementing bytes")
        {
        }

		public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Summarized; } }

		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<Byte>(null, null, null, null);
		}

		public override BoundedList<Byte> GetValue(TestMultiResponseResponse parent)
		{
			return parent.RecData;
		}

		public override void SetValue(TestMultiResponseResponse parent, BoundedList<Byte> value)
		{
			// Goes through the RecData setter, so a null list or one with different entry bounds
			// throws, and the same list object is ignored.
			parent.RecData = value;
		}
	}
}
