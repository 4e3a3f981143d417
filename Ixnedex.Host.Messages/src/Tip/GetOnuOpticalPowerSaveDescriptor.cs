/*
 * Describes message 0x027a to the message framework and links it to the matching set message. The
 * constructor registers the request and response types, the names and the category. The field
 * lists mark Onu as the ID field carried both ways, and SleepFlags and LueStatIndex as fields that
 * appear only in the response. The converters turn a get request into a set response and a get
 * response into a set request, both with ID 0x027b, by forwarding to ToSetResponse and
 * ToSetRequest on the source message.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	class GetOnuOpticalPowerSaveDescriptor : MessageDescriptor
	{
		public GetOnuOpticalPowerSaveDescriptor()
			:
			base(typeof(GetOnuOpticalPowerSaveRequest), 
				typeof(GetOnuOpticalPowerSaveResponse),
				0x027a,
				"GetOnuOpticalPowerSave", 
				"Get Onu Optical Power Save",
				"",
				Categories.NetworkParams)
		{
		}


		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// ToSetResponse copies only Onu from the get request, so the set response it
				// yields has only that address filled in from the source.
				return new IMessageConverter[] {
					new MessageConverter<GetOnuOpticalPowerSaveRequest, SetOnuOpticalPowerSaveResponse>(
						"Set Onu Optical Power Save  Response",
						0x027B,
						ToSetResponse)
					};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// ToSetRequest copies all three fields of the get response, so this converter
				// yields a set request that writes back the same settings.
				return new IMessageConverter[] {
					new MessageConverter<GetOnuOpticalPowerSaveResponse, SetOnuOpticalPowerSaveRequest>(
						"Set Onu Optical Power Save  Request",
						0x027b,
						ToSetRequest)
				};
			}
		}

		private static SetOnuOpticalPowerSaveResponse ToSetResponse(GetOnuOpticalPowerSaveRequest source)
		{
			return source.ToSetResponse();
		}

		private static SetOnuOpticalPowerSaveRequest ToSetRequest(GetOnuOpticalPowerSaveResponse source)
		{
			return source.ToSetRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuOpticalPowerSave_IDField_OnuFieldDescriptor(),
				new GetOnuOpticalPowerSave_Response_SleepFlagsFieldDescriptor(),
				new GetOnuOpticalPowerSave_Response_LueStatIndexFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuOpticalPowerSave_IDField_OnuFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuOpticalPowerSave_IDField_OnuFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuOpticalPowerSave_IDField_OnuFieldDescriptor(),
				new GetOnuOpticalPowerSave_Response_SleepFlagsFieldDescriptor(),
				new GetOnuOpticalPowerSave_Response_LueStatIndexFieldDescriptor(),
			};
		}
	}
}
