/*
 * Describes the message that reads the OLT's autonomous-message settings. It binds
 * GetAutonomousMessageControlRequest and GetAutonomousMessageControlResponse to ID 12 in the OLT
 * management category. Its converters turn a Get request into a Set response and a Get response
 * into a Set request. Its field lists expose the two Boolean settings, which only the response
 * carries.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	internal class GetAutonomousMessageControlDescriptor : MessageDescriptor
	{
		/// <summary>
		/// The 12 here matches the MessageID that GetAutonomousMessageControlRequest and
		/// GetAutonomousMessageControlResponse each return through IMessagePart.
		/// </summary>
		public GetAutonomousMessageControlDescriptor() :
			base(typeof(GetAutonomousMessageControlRequest),
				 typeof(GetAutonomousMessageControlResponse),
				 12,
				 "GetAutonomousMessageControl",
				 "Get Autonomous Message Control",
				 "Control what autonomous messages OLT sends",
				 Categories.OltManagement){ }

      /// <summary>
      /// A new array is built on each read. Its single converter wraps ToSetResponse, which returns
      /// an empty SetAutonomousMessageControlResponse because the request has nothing to copy.
      /// </summary>
      public override IEnumerable<IMessageConverter> RequestConverters
      {
         get
         {
            return new IMessageConverter[]
		      {
		        new MessageConverter<GetAutonomousMessageControlRequest, Messages.Version1.SetAutonomousMessageControlResponse> ("Set Autonomous Message Control Response",
		            13,
		            (MessagePartConverter<GetAutonomousMessageControlRequest, Messages.Version1.SetAutonomousMessageControlResponse>)ToSetResponse),
          };
         }
      }

		/// <summary>
		/// Its one converter wraps ToSetRequest, which copies AutoReportAlarms and
		/// AutoReportDiscoveries from a Get response into a new Set request, so settings that were
		/// read can be written back.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
		        {
		          new MessageConverter<GetAutonomousMessageControlResponse, Messages.Version1.SetAutonomousMessageControlRequest> ("Set Autonomous Message Control Request",
		              13,
		              (MessagePartConverter<GetAutonomousMessageControlResponse, Messages.Version1.SetAutonomousMessageControlRequest>)ToSetRequest),
		        };
			}
		}

		private static SetAutonomousMessageControlResponse ToSetResponse(GetAutonomousMessageControlRequest source)
		{
			return source.ToSetResponse();
		}

		private static SetAutonomousMessageControlRequest ToSetRequest(GetAutonomousMessageControlResponse source)
		{
			return source.ToSetRequest();
		}

		/// <summary>
		/// No request fields are named, so the full list and the response list hold the same two
		/// descriptors; each call creates fresh instances.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetAutonomousMessageControl_Response_AutoReportAlarmsFieldDescriptor(),
				new GetAutonomousMessageControl_Response_AutoReportDiscoveriesFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
		    {
		      new GetAutonomousMessageControl_Response_AutoReportAlarmsFieldDescriptor(),
		      new GetAutonomousMessageControl_Response_AutoReportDiscoveriesFieldDescriptor(),
		    };
		}
	}
}
