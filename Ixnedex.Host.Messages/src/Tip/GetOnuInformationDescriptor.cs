/*
 * Describes the message with ID 0x016b to the message framework. Its constructor binds the request
 * and response types to that ID, a name, a description and a category, and the overrides list
 * which fields each side carries. LinkMac is the ID field and appears on both sides, while Info
 * appears only in the response. No converters to other messages are offered.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	class GetOnuInformationDescriptor : MessageDescriptor
	{
		public GetOnuInformationDescriptor()
			:
			base(typeof(GetOnuInformationRequest), 
				typeof(GetOnuInformationResponse),
				0x016b,
				"GetOnuInformation", 
				"Get ONU Information",
				"Gathers information about an ONU/Logical Link",
				Categories.OnuManagement)
		{
		}


		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// An empty array means this message offers no conversion to another message type.
				return new IMessageConverter[0];
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[0];
			}
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuInformation_IDField_LinkMacFieldDescriptor(),
				new GetOnuInformation_Response_InfoFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuInformation_IDField_LinkMacFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuInformation_IDField_LinkMacFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuInformation_IDField_LinkMacFieldDescriptor(),
				new GetOnuInformation_Response_InfoFieldDescriptor(),
			};
		}
	}
}
