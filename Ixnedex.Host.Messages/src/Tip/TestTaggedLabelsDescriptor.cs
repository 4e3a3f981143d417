// *********************************************************************
// Auto-generated code. Do not edit.
// *********************************************************************

using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	internal class TestTaggedLabelsDescriptor : MessageDescriptor
	{
		public TestTaggedLabelsDescriptor()
			: base(typeof(TestTaggedLabelsRequest), typeof(TestTaggedLabelsResponse), 641, "TestTaggedLabels", "Test Tagged Labels", "Used to test both C# and OLT Tagged Label implementation", Categories.Developer)
		{
		}

		public override MessageOptions Options
		{
			get
			{
				return MessageOptions.Persistent;
			}
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
				};
			}
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				new TestTaggedLabels_Request_KindToTestFieldDescriptor(),
				new TestTaggedLabels_Request_MismatchedLabelTypeFieldDescriptor(),
				new TestTaggedLabels_Request_OutputFieldDescriptor(),
				new TestTaggedLabels_Response_OltResponseFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new TestTaggedLabels_Request_KindToTestFieldDescriptor(),
				new TestTaggedLabels_Request_MismatchedLabelTypeFieldDescriptor(),
				new TestTaggedLabels_Request_OutputFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new TestTaggedLabels_Response_OltResponseFieldDescriptor()
			};
		}
	}

	internal class TestTaggedLabels_Request_KindToTestFieldDescriptor : FieldDescriptor<Structures.TaggedLabel, TestTaggedLabelsRequest>
	{
		public TestTaggedLabels_Request_KindToTestFieldDescriptor()
			: base("KindToTest", "Kind To Test", "") { }

		public override Structures.TaggedLabel GetValue(TestTaggedLabelsRequest parent)
		{
			return parent.KindToTest;
		}

		public override void SetValue(TestTaggedLabelsRequest parent, Structures.TaggedLabel value)
		{
			parent.KindToTest = value;
		}
	}

	internal class TestTaggedLabels_Request_MismatchedLabelTypeFieldDescriptor : FieldDescriptor<byte, TestTaggedLabelsRequest>
	{
		public TestTaggedLabels_Request_MismatchedLabelTypeFieldDescriptor()
			: base("MismatchedLabelType", "Mismatched Label Type", "") { }

		public override byte GetValue(TestTaggedLabelsRequest parent)
		{
			return parent.MismatchedLabelType;
		}

		public override void SetValue(TestTaggedLabelsRequest parent, byte value)
		{
			parent.MismatchedLabelType = value;
		}
	}

	internal class TestTaggedLabels_Request_OutputFieldDescriptor : FieldDescriptor<BoundedList<byte>, TestTaggedLabelsRequest>
	{
		public TestTaggedLabels_Request_OutputFieldDescriptor()
			: base("Output", "Output", "") { }

		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<byte>(null, null, null, null);
		}

		public override BoundedList<byte> GetValue(TestTaggedLabelsRequest parent)
		{
			return parent.Output;
		}

		public override void SetValue(TestTaggedLabelsRequest parent, BoundedList<byte> value)
		{
			parent.Output = value;
		}
	}

	internal class TestTaggedLabels_Response_OltResponseFieldDescriptor : FieldDescriptor<BoundedList<byte>, TestTaggedLabelsResponse>
	{
		public TestTaggedLabels_Response_OltResponseFieldDescriptor()
			: base("OltResponse", "Olt Response", "") { }

		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<byte>(null, null, null, null);
		}

		public override BoundedList<byte> GetValue(TestTaggedLabelsResponse parent)
		{
			return parent.OltResponse;
		}

		public override void SetValue(TestTaggedLabelsResponse parent, BoundedList<byte> value)
		{
			parent.OltResponse = value;
		}
	}
}
