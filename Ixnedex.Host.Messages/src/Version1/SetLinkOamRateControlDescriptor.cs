/*
 * Describes message 0x9A, Set link OAM rate control, to the message framework in the ONU
 * management category. Its converters map a Set request to the Get response and a Set response to
 * the Get request under message ID 0x99, through the messages' ToGetResponse and ToGetRequest. The
 * field lists reuse the Get message's Link, MaxRate and MinRate descriptors, with Link declared as
 * the ID field.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Version1;

namespace Ixnedex.Host.Messages.Version1
{
    internal class SetLinkOamRateControlDescriptor : MessageDescriptor
    {
        public SetLinkOamRateControlDescriptor()
            : base(
				typeof(SetLinkOamRateControlRequest), 
				typeof(SetLinkOamRateControlResponse), 
				0x9A, 
				"SetLinkOamRateControl", 
				"Set Link OAM Rate Control", 
				"Manages OAM rate for a specific link", 
				Categories.OnuManagement) { }
		
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get {
				return new IMessageConverter[] 
				{
					new MessageConverter<SetLinkOamRateControlRequest, GetLinkOamRateControlResponse>("Get Link OAM Rate Control Response", (ushort)0x99, ToGetResponse)
				};
			}
		}
		
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get {
				return new IMessageConverter[] 
				{
					new MessageConverter<SetLinkOamRateControlResponse, GetLinkOamRateControlRequest>("Get Link OAM Rate Control Request", (ushort)0x99, ToGetRequest)
				};
			}
		}
		
		private static GetLinkOamRateControlResponse ToGetResponse(SetLinkOamRateControlRequest source)
        {
        	return source.ToGetResponse();
        }
		
		private static GetLinkOamRateControlRequest ToGetRequest(SetLinkOamRateControlResponse source)
        {
        	return source.ToGetRequest();
        }
		
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				new GetLinkOamRateControl_IDField_LinkFieldDescriptor(),
				new GetLinkOamRateControl_Response_MaxRateFieldDescriptor(),
				new GetLinkOamRateControl_Response_MinRateFieldDescriptor()
			};
		}
		
		/// <summary>
		/// Link is the only ID field. The IGMP provisioning descriptor does not override this
		/// method.
		/// </summary>
		public  override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
				new GetLinkOamRateControl_IDField_LinkFieldDescriptor()
			};
		}
		
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new GetLinkOamRateControl_IDField_LinkFieldDescriptor(),
				new GetLinkOamRateControl_Response_MaxRateFieldDescriptor(),
				new GetLinkOamRateControl_Response_MinRateFieldDescriptor()
			};
		}
		
		/// <summary>
		/// The response field list names only Link, while the request and full lists also include
		/// MaxRate and MinRate.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new GetLinkOamRateControl_IDField_LinkFieldDescriptor()
			};
		}
	}
}
