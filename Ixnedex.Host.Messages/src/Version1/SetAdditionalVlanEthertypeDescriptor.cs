/*
 * Registers message 131 with the framework: its request and response types, names, description and
 * NetworkParams category. It also supplies converters to the Get pair, message 130, and the field
 * descriptors shown for it. The request converter turns a Set request into a Get response with the
 * same three values, and the response converter turns a Set response into an empty Get request.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	#region Message Descriptor
	internal class SetAdditionalVlanEthertypeDescriptor : MessageDescriptor
	{
		public SetAdditionalVlanEthertypeDescriptor() 
			: base(typeof(SetAdditionalVlanEthertypeRequest), typeof(SetAdditionalVlanEthertypeResponse), 131u, "SetAdditionalVlanEthertype", "Set Additional VLAN Ethertype", @"Allows host to define VLAN type other than 0x8100 for OLT", Categories.NetworkParams)
		{
		}

		/// <summary>
		/// A new array is built on each get, so every call returns fresh converter instances.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{ 
				get
				{
					return new IMessageConverter[] {
						new MessageConverter<SetAdditionalVlanEthertypeRequest, GetAdditionalVlanEthertypeResponse>(@"Get Additional VLAN Ethertype Response", 130u, ToGetResponse)
					};
				} 
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{ 
				get
				{
					return new IMessageConverter[] {
						new MessageConverter<SetAdditionalVlanEthertypeResponse, GetAdditionalVlanEthertypeRequest>(@"Get Additional VLAN Ethertype Request", 130u, ToGetRequest)
					};
				} 
		}
		private static GetAdditionalVlanEthertypeResponse ToGetResponse(SetAdditionalVlanEthertypeRequest source)
		{
			return source.ToGetResponse();
		}
		private static GetAdditionalVlanEthertypeRequest ToGetRequest(SetAdditionalVlanEthertypeResponse source)
		{
			return source.ToGetRequest();
		}
		
		/// <summary>
		/// Both lists reuse the Get response's AltEthType, UseUp and UseDown descriptors, because
		/// the Set request carries those same three fields; the Set response packs no fields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
					new GetAdditionalVlanEthertype_Response_AltEthTypeFieldDescriptor(),
					new GetAdditionalVlanEthertype_Response_UseUpFieldDescriptor(),
					new GetAdditionalVlanEthertype_Response_UseDownFieldDescriptor()
			};
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
					new GetAdditionalVlanEthertype_Response_AltEthTypeFieldDescriptor(),
					new GetAdditionalVlanEthertype_Response_UseUpFieldDescriptor(),
					new GetAdditionalVlanEthertype_Response_UseDownFieldDescriptor()
			};
		}
	}
	#endregion
}
