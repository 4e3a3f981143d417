/*
 * Describes message 203 (get ONU port ingress policing) to the message framework by pairing its
 * request and response types, supplying converters to the matching set messages under ID 204, and
 * listing field descriptors. OnuPort is the one ID field and occurs in both request and response,
 * while the response adds rate units, a rate count and the rate list.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
	internal class GetOnuPortIngressPolicingDescriptor : MessageDescriptor
	{
		public GetOnuPortIngressPolicingDescriptor()
			:
			base(typeof(GetOnuPortIngressPolicingRequest), typeof(GetOnuPortIngressPolicingResponse), 203, "GetOnuPortIngressPolicing", "Get ONU Port Ingress Policing", "Manage ONU (switch) port ingress policing", Categories.SwitchProvisioning)
		{
		}

		/// <summary>
		/// A get request converts into a set response that carries only a cloned OnuPort, since the
		/// request holds no rate data.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetOnuPortIngressPolicingRequest, SetOnuPortIngressPolicingResponse>("Set ONU Port Ingress Policing Response", 204, new MessagePartConverter<GetOnuPortIngressPolicingRequest, SetOnuPortIngressPolicingResponse>(ToSetResponse))
				};
			}
		}

		/// <summary>
		/// A get response converts into a set request that copies port, units and a cloned rate
		/// list, so the read values can be written back.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetOnuPortIngressPolicingResponse, SetOnuPortIngressPolicingRequest>("Set ONU Port Ingress Policing Request", 204, new MessagePartConverter<GetOnuPortIngressPolicingResponse, SetOnuPortIngressPolicingRequest>(ToSetRequest))
				};
			}
		}

		private static SetOnuPortIngressPolicingResponse ToSetResponse(GetOnuPortIngressPolicingRequest source)
		{
			return source.ToSetResponse();
		}

		private static SetOnuPortIngressPolicingRequest ToSetRequest(GetOnuPortIngressPolicingResponse source)
		{
			return source.ToSetRequest();
		}

		/// <summary>
		/// The order matches the response's packed layout: port, units byte, count byte, then the
		/// rates.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuPortIngressPolicing_IDField_OnuPortFieldDescriptor(),
				new GetOnuPortIngressPolicing_Response_RateUnitsFieldDescriptor(),
				new GetOnuPortIngressPolicing_Response_RatesCountFieldDescriptor(),
				new GetOnuPortIngressPolicing_Response_RatesFieldDescriptor()
			};
		}

		/// <summary>
		/// OnuPort is the only ID field, and the request's SendResult throws
		/// IDFieldMismatchException when the response's port differs from the request's.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuPortIngressPolicing_IDField_OnuPortFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuPortIngressPolicing_IDField_OnuPortFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuPortIngressPolicing_IDField_OnuPortFieldDescriptor(),
				new GetOnuPortIngressPolicing_Response_RateUnitsFieldDescriptor(),
				new GetOnuPortIngressPolicing_Response_RatesCountFieldDescriptor(),
				new GetOnuPortIngressPolicing_Response_RatesFieldDescriptor()
			};
		}
	}

	/// <summary>
	/// One descriptor serves both message bases, reading and writing the OnuPort property on each;
	/// those setters throw ArgumentNullException when given null.
	/// </summary>
	internal class GetOnuPortIngressPolicing_IDField_OnuPortFieldDescriptor : FieldDescriptor<Utilities.PortLabel, GetOnuPortIngressPolicingRequestBase, GetOnuPortIngressPolicingResponseBase>
	{
		public GetOnuPortIngressPolicing_IDField_OnuPortFieldDescriptor()
			:
			base("OnuPort", "ONU Port", "ONU port to manage")
		{
		}

		public override Utilities.PortLabel GetValue(GetOnuPortIngressPolicingRequestBase parent)
		{
			return parent.OnuPort;
		}

		public override void SetValue(GetOnuPortIngressPolicingRequestBase parent, PortLabel value)
		{
			parent.OnuPort = value;
		}

		public override Utilities.PortLabel GetValue(GetOnuPortIngressPolicingResponseBase parent)
		{
			return parent.OnuPort;
		}

		public override void SetValue(GetOnuPortIngressPolicingResponseBase parent, PortLabel value)
		{
			parent.OnuPort = value;
		}
	}
}
