/*
 * Registers the delete-L3-static-IP message with the framework. It ties DeleteL3StaticIPRequest
 * and DeleteL3StaticIPResponse to message number 173, a display name, a description and the Layer3
 * category. It offers one converter each way: a delete request becomes a SetL3StaticIPRequest, and
 * a delete response becomes a SetL3StaticIPResponse, by calling the To methods on those classes.
 * Its fields are described with the SetL3StaticIP field descriptors.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	// internal class is not compatible with CLS
	[System.CLSCompliant(false)]
	internal class DeleteL3StaticIPDescriptor : MessageDescriptor
	{
		/// <summary>
		/// The 173 passed here must stay equal to the MessageID returned by both the request class
		/// and the response class.
		/// </summary>
		public DeleteL3StaticIPDescriptor() : 
			base(typeof(DeleteL3StaticIPRequest),
			typeof(DeleteL3StaticIPResponse), 173, "DeleteL3StaticIP", "L3 Delete Static IP", "Add/delete OLT L3 static IP addresses", Categories.Layer3)
		{
		}
		
		public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Each read of this property builds a new array and a new converter instance.
				return new IMessageConverter[] {
					new MessageConverter<DeleteL3StaticIPRequest, SetL3StaticIPRequest>("L3 Set Static IP Request", 172, ToSetRequest)
						};
			}
		}
		
		public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<DeleteL3StaticIPResponse, SetL3StaticIPResponse>("L3 Set Static IP Response", 172, ToSetResponse)
						};
			}
		}
		
		private static SetL3StaticIPRequest ToSetRequest(DeleteL3StaticIPRequest source)
		{
			return source.ToSetRequest();
		}
		
		private static SetL3StaticIPResponse ToSetResponse(DeleteL3StaticIPResponse source)
		{
			return source.ToSetResponse();
		}
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// This is the same list as GetRequestFields, while the response is described by the
			// Target ID field alone.
			return new IFieldDescriptor[] {
				new SetL3StaticIP_IDField_TargetFieldDescriptor(),
				new SetL3StaticIP_Request_IpFieldDescriptor(),
				new SetL3StaticIP_Request_VidFieldDescriptor()};
		}
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
				new SetL3StaticIP_IDField_TargetFieldDescriptor()};
		}
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new SetL3StaticIP_IDField_TargetFieldDescriptor(),
				new SetL3StaticIP_Request_IpFieldDescriptor(),
				new SetL3StaticIP_Request_VidFieldDescriptor()};
		}
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new SetL3StaticIP_IDField_TargetFieldDescriptor()};
		}
	}
}
