/*
 * Describes message 159 to the message framework. It links the request and response types to their
 * ID, names, description and Layer3 category, lists the fields each side carries, and offers
 * converters to the matching Set messages with ID 160. The field descriptors give typed get and
 * set access to Target, DataCount and Data on the base classes, so the same descriptor serves both
 * the request and the response.
 */
using System.Collections.Generic;

using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	#region Message descriptor

	class GetDhcpOption82DataDescriptor : MessageDescriptor
	{
		public GetDhcpOption82DataDescriptor()
			: base(typeof(GetDhcpOption82DataRequest),
				typeof(GetDhcpOption82DataResponse),
				159, "GetDhcpOption82Data",
				"Get DHCP Option 82 Data",
				"OLT DHCP Option 82 data", 
				Categories.Layer3)
		{
		}

		#region Converters

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Converts a Get request into the Set response with ID 160 through
				// GetDhcpOption82DataRequest.ToSetResponse, which carries over only Target.
				return new IMessageConverter[]
				{
					new MessageConverter<GetDhcpOption82DataRequest,
						SetDhcpOption82DataResponse>(
						"Set DHCP Option 82 Data Response",
						160,
						ToSetResponse)
				};
			}
		}
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// Converts a Get response into the Set request with ID 160 through ToSetRequest,
				// which carries over Target and Data.
				return new IMessageConverter[]
				{
					new MessageConverter<GetDhcpOption82DataResponse,
						SetDhcpOption82DataRequest>(
						"Set DHCP Option 82 Data Request",
						160,
						ToSetRequest)
				};
			}
		}
		private static SetDhcpOption82DataResponse ToSetResponse(
			GetDhcpOption82DataRequest source)
		{
			return source.ToSetResponse();
		}
		private static SetDhcpOption82DataRequest ToSetRequest(
			GetDhcpOption82DataResponse source)
		{
			return source.ToSetRequest();
		}

		#endregion //Converters

		#region Fields

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Lists the fields in the order the response packs them: Target, DataCount, then Data.
			return new IFieldDescriptor[]
			{
				new GetDhcpOption82Data_IDField_TargetFieldDescriptor(),
				new GetDhcpOption82Data_Response_DataCountFieldDescriptor(),
				new GetDhcpOption82Data_Response_DataFieldDescriptor()
			};
		}
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// Target alone identifies the message; SendResult checks this same field for a
			// mismatch between request and response.
			return new IFieldDescriptor[]
			{
				new GetDhcpOption82Data_IDField_TargetFieldDescriptor(),
			};
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// The request body holds only Target, matching GetDhcpOption82DataRequestBase.Pack.
			return new IFieldDescriptor[]
			{
				new GetDhcpOption82Data_IDField_TargetFieldDescriptor(),
			};
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetDhcpOption82Data_IDField_TargetFieldDescriptor(),
				new GetDhcpOption82Data_Response_DataCountFieldDescriptor(),
				new GetDhcpOption82Data_Response_DataFieldDescriptor()
			};
		}

		#endregion //Fields
	}

	#endregion //Message descriptor

	#region Field descriptors

	/// <summary>
	/// Typed over both base classes, so one descriptor reads and writes Target on either a request
	/// or a response.
	/// </summary>
	class GetDhcpOption82Data_IDField_TargetFieldDescriptor : FieldDescriptor<MacAddress,
		GetDhcpOption82DataRequestBase, GetDhcpOption82DataResponseBase>
	{
		public GetDhcpOption82Data_IDField_TargetFieldDescriptor()
			: base("Target", "Target", "Target OLT logical link")
		{
		}

		public override MacAddress GetValue(GetDhcpOption82DataRequestBase parent)
		{
			return parent.Target;
		}
		public override void SetValue(GetDhcpOption82DataRequestBase parent, MacAddress value)
		{
			parent.Target = value;
		}
		public override MacAddress GetValue(GetDhcpOption82DataResponseBase parent)
		{
			return parent.Target;
		}
		public override void SetValue(GetDhcpOption82DataResponseBase parent, MacAddress value)
		{
			parent.Target = value;
		}
	}

	class GetDhcpOption82Data_Response_DataCountFieldDescriptor
		: FieldDescriptor<byte, GetDhcpOption82DataResponseBase>
	{
		public GetDhcpOption82Data_Response_DataCountFieldDescriptor()
			: base("DataCount", "Data Count", "Number of elements in Data")
		{
		}

		/// <summary>
		/// Read-only because DataCount is derived from Data.Count and has no setter.
		/// </summary>
		public override bool CanSetValue
		{
			get { return false; }
		}
		public override byte GetValue(GetDhcpOption82DataResponseBase parent)
		{
			return parent.DataCount;
		}
	}

	class GetDhcpOption82Data_Response_DataFieldDescriptor
		: FieldDescriptor<BoundedList<byte>, GetDhcpOption82DataResponseBase>
	{
		public GetDhcpOption82Data_Response_DataFieldDescriptor()
			: base("Data", "Data", "Arbitrary DHCP option 82 data")
		{
		}

		public override FieldDisplayMode DisplayMode
		{
			get { return FieldDisplayMode.Automatic; }
		}
		public override IListFieldInfo GetListInfo()
		{
			// Ties the Data list to the DataCount descriptor as its count field; the other three
			// arguments are left null.
			return new ListFieldInfo<byte>(null, null, new GetDhcpOption82Data_Response_DataCountFieldDescriptor(),
				null);
		}

		public override BoundedList<byte> GetValue(GetDhcpOption82DataResponseBase parent)
		{
			return parent.Data;
		}
		public override void SetValue(GetDhcpOption82DataResponseBase parent, BoundedList<byte> value)
		{
			// Assignment goes through the Data setter, so a list with different bounds is rejected
			// with ArgumentException.
			parent.Data = value;
		}
	}

	#endregion //Field descriptors
}
