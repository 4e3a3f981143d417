/*
 * Registers the test multi-response message with the framework in the Developer category. It pairs
 * TestMultiResponseRequest with TestMultiResponseResponse under message ID 0xdf, the same ID both
 * types report.
 */
using System.Collections.Generic;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	internal class TestMultiResponseDescriptor : MessageDescriptor
	{
		public TestMultiResponseDescriptor()
			: base(typeof(TestMultiResponseRequest),
				typeof(TestMultiResponseResponse),
				(ushort)0xdf,
				"TestMultiResponse", "Test Multi Response",
				"Test OLT multi-part message responses",
				Categories.Developer)
		{
		}

		public override MessageOptions Options
		{
			get { return MessageOptions.Tested; }
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			// No converters are offered in either direction; each getter returns a new empty
			// array.
			get { return new IMessageConverter[] { }; }
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[] { }; }
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// The full list is the request field followed by the response field, the same
			// descriptors that GetRequestFields and GetResponseFields return separately.
			return new IFieldDescriptor[]
			{
				new TestMultiResponse_Request_ResponseLengthsFieldDescriptor(),
				new TestMultiResponse_Response_RecDataFieldDescriptor(),
			};
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new TestMultiResponse_Request_ResponseLengthsFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new TestMultiResponse_Response_RecDataFieldDescriptor(),
			};
		}
	}
}
