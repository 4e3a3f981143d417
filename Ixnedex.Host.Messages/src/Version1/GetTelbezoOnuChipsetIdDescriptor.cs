namespace Ixnedex.Host.Messages.Version1
{
	using Ixnedex.WebRipper;
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Version1.Structures;
	using Ixnedex.Host.Messages.Version1.WebTypeConverters;
	using System.Collections.Generic;

	/// <summary>
	/// GetTelbezoOnuChipsetId message descriptor.
	/// </summary>
	internal class GetTelbezoOnuChipsetIdDescriptor : MessageDescriptor
	{
		/// <summary>
		/// The ID 234 must agree with both message classes.
		/// </summary>
		public GetTelbezoOnuChipsetIdDescriptor() : base(typeof(GetTelbezoOnuChipsetIdRequest), typeof(GetTelbezoOnuChipsetIdResponse), 234, "GetTelbezoOnuChipsetId",
			"Get Telbezo ONU Chipset ID", "Get ONU TELBEZO chipset ID", Categories.Telbezo)
		{
		}
		
		
		/// <summary>
		/// Gets the IMessageTypeConverter objects for the Request mesage
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get { return new IMessageConverter[]
			{
			};}
		}

		/// <summary>
		/// Gets the IMessageTypeConverter objects for the Response mesage
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[]
			{
			};}
		}

		/// <summary>
		/// Get all the IFieldDescriptor objects for this message
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// OnuMac appears once even though it exists in both parts, since one descriptor
			// handles both the request and the response.
			return new IFieldDescriptor[] 
			{
				new GetTelbezoOnuChipsetId_IDField_OnuMacFieldDescriptor(),
				new GetTelbezoOnuChipsetId_Response_ParamFieldDescriptor(),
			};
		}

		/// <summary>
		/// Get all the IFieldDescriptor objects for the ID section of this message.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// OnuMac is the ID field, and SendResult requires it to match between the request and
			// the reply.
			return new IFieldDescriptor[] 
			{
				new GetTelbezoOnuChipsetId_IDField_OnuMacFieldDescriptor(),
			};
		}

		/// <summary>
		/// Get all the IFieldDescriptor objects for the request part of this message.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// The only request field is the ID field.
			return new IFieldDescriptor[] 
			{
				new GetTelbezoOnuChipsetId_IDField_OnuMacFieldDescriptor(),
			};
		}

		/// <summary>
		/// Get all the IFieldDescriptor objects for the response part of this message.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// The response repeats the ID field ahead of Param, matching the pack order.
			return new IFieldDescriptor[] 
			{
				new GetTelbezoOnuChipsetId_IDField_OnuMacFieldDescriptor(),
				new GetTelbezoOnuChipsetId_Response_ParamFieldDescriptor(),
			};
		}
	}

	/// <summary>
	/// FieldDescriptor for the "OnuMac" ID field of the request and response messages
	/// </summary>
    internal class GetTelbezoOnuChipsetId_IDField_OnuMacFieldDescriptor : FieldDescriptor<MacAddress, GetTelbezoOnuChipsetIdRequest, GetTelbezoOnuChipsetIdResponse>
    {
		/// <summary>
		/// FieldDescriptor for OnuMac
		/// </summary>
		public GetTelbezoOnuChipsetId_IDField_OnuMacFieldDescriptor() : 
				base("OnuMac", "ONU MAC", 
				"Target ONU MAC address")
        {
			// NO OP
        }

		/// <summary>
		/// Method to read field value of type MacAddress from the GetTelbezoOnuChipsetIdRequest object.
		/// </summary>
		public override MacAddress GetValue(GetTelbezoOnuChipsetIdRequest parent)
		{
			return parent.OnuMac;
		}

		/// <summary>
		/// Method to write field value of type MacAddress into the GetTelbezoOnuChipsetIdRequest object.
		/// </summary>
		public override void SetValue(GetTelbezoOnuChipsetIdRequest parent, MacAddress value)
		{
			// This goes through the OnuMac setter, so null throws.
			parent.OnuMac = value;
		}
		
		
		/// <summary>
		/// Method to read field value of type MacAddress from the GetTelbezoOnuChipsetIdResponse object.
		/// </summary>
		public override MacAddress GetValue(GetTelbezoOnuChipsetIdResponse parent)
		{
			return parent.OnuMac;
		}

		/// <summary>
		/// Method to write field value of type MacAddress into the GetTelbezoOnuChipsetIdResponse object.
		/// </summary>
		public override void SetValue(GetTelbezoOnuChipsetIdResponse parent, MacAddress value)
		{
			// Setting the response MAC directly can make SendResult's ID check fail against the
			// request.
			parent.OnuMac = value;
		}
		
    }

	/// <summary>
	/// FieldDescriptor for the "Param" field of the response type
	/// </summary>
    internal class GetTelbezoOnuChipsetId_Response_ParamFieldDescriptor : FieldDescriptor<TelbezoOnuChipsetIdParams, GetTelbezoOnuChipsetIdResponse>
    {
		/// <summary>
		/// FieldDescriptor for Param
		/// </summary>
		public GetTelbezoOnuChipsetId_Response_ParamFieldDescriptor() : 
				base("Param", "Param", 
				"Chipset ID parameters")
        {
			// NO OP
        }

		/// <summary>
		/// Method to read field value of type TelbezoOnuChipsetIdParams from the GetTelbezoOnuChipsetIdResponse object.
		/// </summary>
		public override TelbezoOnuChipsetIdParams GetValue(GetTelbezoOnuChipsetIdResponse parent)
		{
			return parent.Param;
		}

		/// <summary>
		/// Method to write field value of type TelbezoOnuChipsetIdParams into the GetTelbezoOnuChipsetIdResponse object.
		/// </summary>
		public override void SetValue(GetTelbezoOnuChipsetIdResponse parent, TelbezoOnuChipsetIdParams value)
		{
			// This goes through the Param setter, so null throws.
			parent.Param = value;
		}
    }
}
