/*
 * Registers the PIO test message under ID 326, linking PioTestRequest and PioTestResponse with its
 * names, category and options, and lists its editable fields. Both converter lists are empty. Both
 * field lists return the same four request descriptors, because the response has no fields.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	internal class PioTestDescriptor : MessageDescriptor
	{
		public PioTestDescriptor() : base(typeof(PioTestRequest), typeof(PioTestResponse), 326, "PioTest", "PIO Test", "PIO test", Categories.Developer) { }
		
		public override MessageOptions Options { get { return MessageOptions.Persistence; } }
		
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get { return new IMessageConverter[] { }; }
		}
		
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[] { }; }
		}
		
		/// <summary>
		/// Builds new descriptor instances on every call. GetRequestFields returns the same set.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				new PioTest_Request_StuffFieldDescriptor(),
				new PioTest_Request_AlignFieldDescriptor(),
				new PioTest_Request_FrameLenFieldDescriptor(),
				new PioTest_Request_AddTagFieldDescriptor(),
			};
		}
		
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new PioTest_Request_StuffFieldDescriptor(),
				new PioTest_Request_AlignFieldDescriptor(),
				new PioTest_Request_FrameLenFieldDescriptor(),
				new PioTest_Request_AddTagFieldDescriptor(),
			};
		}
	}
}
