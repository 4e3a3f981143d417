/*
 * Describes message 491 for the generic framework: its request and response types, names, Layer3
 * category and fields. Only the request carries data, DUID then client address, so the full and
 * request field lists match, and this class defines no ID or response field lists. Converters let
 * the framework turn a set request into a get response for message 490, and an empty set response
 * into a get request. Each converter delegates to the message's own conversion method.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using UtilityMessage = Ixnedex.Host.Messages.Utility;


namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Manage IPv6 floating service binding
	/// </summary>
	internal sealed partial class SetFloatingIpv6ServiceBindingDescriptor : MessageDescriptor
	{

			public override Type RequestType
			{
				get { return typeof(SetFloatingIpv6ServiceBindingRequest); }
			}

			public override Type ResponseType
			{
				get { return typeof(SetFloatingIpv6ServiceBindingResponse); }
			}
	        
			/// <summary>
			/// SetFloatingIpv6ServiceBindingRequest.MessageID (0x01EB)
			/// </summary>
			public override ushort MessageID
			{
				// 491 is 0x01EB. The request and response classes repeat this number in their own
				// MessageID and must stay in step with it.
				get { return 491; }
			}

			public override string ShortName
			{
				get { return "SetFloatingIpv6ServiceBinding"; }
			}

			public override string LongName
			{
				get { return "Set Floating IPv6 Service Binding"; }
			}

			public override string Description
			{
				get { return "Manage IPv6 floating service binding"; }
			}

			public override ICategory Category
			{
				get { return Categories.Layer3; }
			}

			/// <summary>
			/// The order matches the request's Pack: DUID first, then the 16-byte address.
			/// </summary>
			public override IEnumerable<IFieldDescriptor> GetAllFields()
			{
				return new IFieldDescriptor[] { 
					new DuidResponseFieldDescriptor(),
					new ClientAddrResponseFieldDescriptor()

		};
			}

			public override IEnumerable<IFieldDescriptor> GetRequestFields()
			{
				return new IFieldDescriptor[] { 
					new DuidResponseFieldDescriptor(),
					new ClientAddrResponseFieldDescriptor()

		};
			}

	    
			/// <summary>
			/// The 490 in each converter identifies the target get message, distinct from this
			/// message's own 491.
			/// </summary>
			public override IEnumerable<IMessageConverter> RequestConverters
			{
				get
				{
					return new IMessageConverter[] {
						new MessageConverter<SetFloatingIpv6ServiceBindingRequest, GetFloatingIpv6ServiceBindingResponse>(
							"To Get Floating IPv6 Service Binding Response",
							490,
							new MessagePartConverter<SetFloatingIpv6ServiceBindingRequest, GetFloatingIpv6ServiceBindingResponse>(ToGetResponse)
							)
					};
				}
			}

			public override IEnumerable<IMessageConverter> ResponseConverters
			{
				get
				{
					return new IMessageConverter[] {
						new MessageConverter<SetFloatingIpv6ServiceBindingResponse, GetFloatingIpv6ServiceBindingRequest>(
							"To Get Floating IPv6 Service Binding Request",
							490,
							new MessagePartConverter<SetFloatingIpv6ServiceBindingResponse, GetFloatingIpv6ServiceBindingRequest>(ToGetRequest)
							)
					};
				}
			}

			private static GetFloatingIpv6ServiceBindingResponse ToGetResponse(SetFloatingIpv6ServiceBindingRequest source)
			{
				return source.ToGetResponse();
			}

			/// <summary>
			/// Yields an empty get request, because the set response has no fields to copy.
			/// </summary>
			private static GetFloatingIpv6ServiceBindingRequest ToGetRequest (SetFloatingIpv6ServiceBindingResponse source)
			{
				return source.ToGetRequest();
			}

	}
}
