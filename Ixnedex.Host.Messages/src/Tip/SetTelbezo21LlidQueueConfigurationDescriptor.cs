/*
 * Describes message 593 to the message framework: the request and response types it uses, the
 * fields that appear in each direction, and how each part converts to the matching part of the get
 * message. The set request maps to a get response, and the set response maps to a get request,
 * each through conversion methods that the message classes provide.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip
{
	internal class SetTelbezo21LlidQueueConfigurationDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Registers ID 593 with its request and response types and display names under the Telbezo
		/// category.
		/// </summary>
		public SetTelbezo21LlidQueueConfigurationDescriptor()
			: base(typeof(SetTelbezo21LlidQueueConfigurationRequest), typeof(SetTelbezo21LlidQueueConfigurationResponse), (ushort)593,
			"SetTelbezo21LlidQueueConfiguration", "Set TELBEZO 2.1 LLID/Queue Configuration", "Set TELBEZO 2.1 LLID/Queue Configuration", Categories.Telbezo)
		{ }


		/// <summary>
		/// Each read builds a new array holding one converter, tagged with ID 0x0250, that turns a
		/// set request into a get response through ToGetResponse.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get 
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetTelbezo21LlidQueueConfigurationRequest, GetTelbezo21LlidQueueConfigurationResponse>("Get TELBEZO 2.1 LLID/Queue Configuration Response", 0x0250, ToGetResponse),
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get 
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetTelbezo21LlidQueueConfigurationResponse, GetTelbezo21LlidQueueConfigurationRequest>("Get TELBEZO 2.1 LLID/Queue Configuration Request", 0x0250, ToGetRequest),
				};
			}
		}

		/// <summary>
		/// Static wrappers passed to the converters. The conversion itself is done by the message
		/// classes.
		/// </summary>
		private static GetTelbezo21LlidQueueConfigurationResponse ToGetResponse(SetTelbezo21LlidQueueConfigurationRequest source)
		{
			return source.ToGetResponse();
		}

		private static GetTelbezo21LlidQueueConfigurationRequest ToGetRequest(SetTelbezo21LlidQueueConfigurationResponse source)
		{
			return source.ToGetRequest();
		}




		/// <summary>
		/// The request fields are the port, the entry count and the table, while the response
		/// fields and the ID fields hold only the port. Every call returns new descriptor
		/// instances.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] 
			{
				new GetTelbezo21LlidQueueConfiguration_IDField_TargetPortFieldDescriptor(),
				new GetTelbezo21LlidQueueConfiguration_Response_LlidQueueTableCountFieldDescriptor(),
				new GetTelbezo21LlidQueueConfiguration_Response_LlidQueueTableFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] 
			{
				new GetTelbezo21LlidQueueConfiguration_IDField_TargetPortFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] 
			{
				new GetTelbezo21LlidQueueConfiguration_IDField_TargetPortFieldDescriptor(),
				new GetTelbezo21LlidQueueConfiguration_Response_LlidQueueTableCountFieldDescriptor(),
				new GetTelbezo21LlidQueueConfiguration_Response_LlidQueueTableFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] 
			{
				new GetTelbezo21LlidQueueConfiguration_IDField_TargetPortFieldDescriptor(),
			};
		}
	}
}
