/*
 * Describes message 0x024C to the message framework: a request that reads the admin state of one
 * alarm ID on a TELBEZO ONU port, and its reply. It pairs the request and response types with
 * their code, name, display text and category, and lists the field descriptors that make up each
 * side. TargetPort is the only ID field; it appears in both request and response, and the send
 * result checks that the response echoes it.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip
{
	internal class GetTelbezo21AlarmAdminStateDescriptor : MessageDescriptor
	{
		public GetTelbezo21AlarmAdminStateDescriptor()
			: base(typeof(GetTelbezo21AlarmAdminStateRequest),
			       typeof(GetTelbezo21AlarmAdminStateResponse),
			       0x024C,
			       "GetTelbezo21AlarmAdminState",
			       "Get TELBEZO 2.1 Alarm Admin State",
			       "Get TELBEZO 2.1 Alarm Admin State",
			       Categories.Telbezo) {}
		
		
		/// <summary>
		/// Neither side uses converters, so each getter returns a new empty array.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters { get {  return new IMessageConverter[]{}; } }
		public override IEnumerable<IMessageConverter> ResponseConverters { get {  return new IMessageConverter[]{}; } }
		
		/// <summary>
		/// TargetPort is listed once here, though it belongs to both the request and the response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetTelbezo21AlarmAdminState_IDField_TargetPortFieldDescriptor(),
				new GetTelbezo21AlarmAdminState_Request_IDFieldDescriptor(),
				new GetTelbezo21AlarmAdminState_Response_IDFieldDescriptor(),
				new GetTelbezo21AlarmAdminState_Response_ConfigFieldDescriptor() 
			};
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new GetTelbezo21AlarmAdminState_IDField_TargetPortFieldDescriptor() 
			};
		}
		
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetTelbezo21AlarmAdminState_IDField_TargetPortFieldDescriptor(),
				new GetTelbezo21AlarmAdminState_Request_IDFieldDescriptor() 
			};
		}
		
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetTelbezo21AlarmAdminState_IDField_TargetPortFieldDescriptor(),
				new GetTelbezo21AlarmAdminState_Response_IDFieldDescriptor(),
				new GetTelbezo21AlarmAdminState_Response_ConfigFieldDescriptor() 
			};
		}
	}
}
