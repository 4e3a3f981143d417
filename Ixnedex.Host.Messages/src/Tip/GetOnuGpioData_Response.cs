/*
 * Defines the response of message 93, which reads GPIO data for an ONU. Onu, RequestPorts,
 * ReqPortsStatus and their packing live in GetOnuGpioDataResponseBase. This type adds the message
 * ID, equality, cloning and conversion into a SetOnuGpioDataRequest. The descriptor registers
 * request and response under 93, offers converters toward message 94, and exposes Onu and
 * RequestPorts as ID fields and ReqPortsStatus as the response-only field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Response call for <see cref="GetOnuGpioDataRequest"/>. <c>GetOnuGpioData_Response</c>
	/// </summary>
	public class GetOnuGpioDataResponse
		: GetOnuGpioDataResponseBase, IMessageResponse, ICloneable, IEquatable<GetOnuGpioDataResponse>
	{
		// Constructor
		public GetOnuGpioDataResponse()
			: base()
		{
		}

		#region IMessagePart Members

		/// <summary>
		/// Gets this message's ID.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			// Matches the 93 passed to GetOnuGpioDataDescriptor.
			get { return 93; }
		}

		#endregion


		public bool Equals(GetOnuGpioDataResponse other)
		{
			// Casting to object keeps any overloaded == out of the null test.
			if ((object)other == null)
				return false;

			// All value comparison is left to the base type's Equals.
			return base.Equals(other);
		}

		public override void Pack(BinaryWriter writer)
		{
			// The wire format belongs entirely to the base type, since this type adds no fields.
			// Unpack and GetByteLength delegate to the base in the same way.
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		public override int GetByteLength()
		{
			int size = base.GetByteLength();
			return size;
		}

		public GetOnuGpioDataResponse Clone()
		{
			var clone = new GetOnuGpioDataResponse();
			// Onu is set from Onu.Clone() rather than shared, while the two uint values are plain
			// value copies.
			clone.Onu = Onu.Clone();
			clone.RequestPorts = RequestPorts;
			clone.ReqPortsStatus = ReqPortsStatus;
			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Creates a <see cref="SetOnuGpioDataRequest"/> holding this response's values.
		/// </summary>
		public SetOnuGpioDataRequest ToSetRequest()
		{
			// Carries over all three values, with Onu set from Onu.Clone() rather than the same
			// instance.
			var request = new SetOnuGpioDataRequest();
			request.Onu = Onu.Clone();
			request.RequestPorts = RequestPorts;
			request.ReqPortsStatus = ReqPortsStatus;
			return request;
		}
	}

	/// <summary>
	/// Message descriptor of <see cref="GetOnuGpioDataResponse"/>.
	/// </summary>
	internal class GetOnuGpioDataDescriptor : Ixnedex.Host.MessageFramework.MessageDescriptor
	{
		public GetOnuGpioDataDescriptor() : base(typeof(GetOnuGpioDataRequest),
			typeof(GetOnuGpioDataResponse), 93, "GetOnuGpioData",
			/* Display Name */ "Get ONU GPIO Data",
			/* Description */ "ONU GPIO data",
			Categories.OnuLowLevel)
		{ }

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Offers a converter from a get request to a set response with ID 94, built by the
				// request's own ToSetResponse.
				return new IMessageConverter[]
				{
					new MessageConverter<GetOnuGpioDataRequest, SetOnuGpioDataResponse>(
						"Set ONU GPIO Data Response",
						94,
						ToSetResponse)
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// The reverse direction turns a get response into a set request with ID 94,
				// through ToSetRequest on the response.
				return new IMessageConverter[]
				{
					new MessageConverter<GetOnuGpioDataResponse, SetOnuGpioDataRequest>(
						"Set ONU GPIO Data Request",
						94,
						ToSetRequest)
				};
			}
		}

		/// <summary>
		/// These static adapters give MessageConverter a delegate, while the conversion logic stays
		/// on the message types.
		/// </summary>
		private static SetOnuGpioDataResponse ToSetResponse(GetOnuGpioDataRequest source)
		{
			return source.ToSetResponse();
		}

		private static SetOnuGpioDataRequest ToSetRequest(GetOnuGpioDataResponse source)
		{
			return source.ToSetRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuGpioData_IDField_OnuFieldDescriptor(),
				new GetOnuGpioData_IDField_RequestPortsFieldDescriptor(),
				new GetOnuGpioData_Response_ReqPortsStatusFieldDescriptor()
			};
		}

		/// <summary>
		/// Onu and RequestPorts identify the query. ReqPortsStatus is left out because only the
		/// response carries it.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuGpioData_IDField_OnuFieldDescriptor(),
				new GetOnuGpioData_IDField_RequestPortsFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuGpioData_IDField_OnuFieldDescriptor(),
				new GetOnuGpioData_IDField_RequestPortsFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuGpioData_IDField_OnuFieldDescriptor(),
				new GetOnuGpioData_IDField_RequestPortsFieldDescriptor(),
				new GetOnuGpioData_Response_ReqPortsStatusFieldDescriptor()
			};
		}
	}

	#region Field Descriptors

	/// <summary>
	/// Typed on the base classes, so one descriptor reads and writes Onu on any request or response
	/// derived from them.
	/// </summary>
	internal class GetOnuGpioData_IDField_OnuFieldDescriptor : FieldDescriptor<MacAddress, GetOnuGpioDataRequestBase, GetOnuGpioDataResponseBase>
	{
		public GetOnuGpioData_IDField_OnuFieldDescriptor()
			: base("Onu", "ONU", "ONU")
		{ }

		public override MacAddress GetValue(GetOnuGpioDataRequestBase parent)
		{
			return parent.Onu;
		}

		public override void SetValue(GetOnuGpioDataRequestBase parent, MacAddress value)
		{
			parent.Onu = value;
		}

		public override MacAddress GetValue(GetOnuGpioDataResponseBase parent)
		{
			return parent.Onu;
		}

		public override void SetValue(GetOnuGpioDataResponseBase parent, MacAddress value)
		{
			parent.Onu = value;
		}		
	}
	
	internal class GetOnuGpioData_IDField_RequestPortsFieldDescriptor : FieldDescriptor<uint, GetOnuGpioDataRequestBase, GetOnuGpioDataResponseBase>
	{
		public GetOnuGpioData_IDField_RequestPortsFieldDescriptor()
			: base("RequestPorts", "Request Ports", "Ports to request status for")
		{ }

		public override uint GetValue(GetOnuGpioDataRequestBase parent)
		{
			return parent.RequestPorts;
		}

		public override void SetValue(GetOnuGpioDataRequestBase parent, uint value)
		{
			parent.RequestPorts = value;
		}

		public override uint GetValue(GetOnuGpioDataResponseBase parent)
		{
			return parent.RequestPorts;
		}

		public override void SetValue(GetOnuGpioDataResponseBase parent, uint value)
		{
			parent.RequestPorts = value;
		}		
	}
	
	/// <summary>
	/// Bound to the response base only, because the status is data returned by the OLT.
	/// </summary>
	internal class GetOnuGpioData_Response_ReqPortsStatusFieldDescriptor : FieldDescriptor<uint, GetOnuGpioDataResponseBase>
	{
		public GetOnuGpioData_Response_ReqPortsStatusFieldDescriptor()
			: base("ReqPortsStatus", "Req Ports Status", "Returned status data")
		{ }

		public override uint GetValue(GetOnuGpioDataResponseBase parent)
		{
			return parent.ReqPortsStatus;
		}

		public override void SetValue(GetOnuGpioDataResponseBase parent, uint value)
		{
			parent.ReqPortsStatus = value;
		}		
	}
	#endregion
}
