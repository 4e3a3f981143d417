/*
 * Describes the GetDhcpOption82Data message to the message framework: the request and response
 * types it pairs, its message ID, display names and Layer3 category, and which fields each side
 * carries. Field descriptors read and write the Target logical link on both the request and
 * response bases, plus the response's byte Data list and its read-only count. Converters turn a
 * Get request into a Set response and a Get response into a Set request, each by calling the
 * message class's own copy method, so values that were read can be sent back.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    class GetDhcpOption82DataDescriptor : MessageDescriptor
    {
		/// <summary>
		/// Passes the request type, the response type, the message ID, the names and the category
		/// to the base, which uses them to register this pairing.
		/// </summary>
		public GetDhcpOption82DataDescriptor()
            : base(typeof(GetDhcpOption82DataRequest), typeof(GetDhcpOption82DataResponse), (ushort)ExtendedMessageID.GetDhcpOption82Data,
			"GetDhcpOption82Data", "Get DHCP Option 82 Data", "OLT DHCP Option 82 data", Categories.Layer3)
		{
        }

        #region RequestConverters
        /// <summary>
        /// Each call builds a new array and converter, so no converter instance is shared between
        /// callers; the conversion is tagged with the Set message ID.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get {
            return new IMessageConverter[] { 
                new MessageConverter<GetDhcpOption82DataRequest, SetDhcpOption82DataResponse>("Set DHCP Option 82 Data Response", (ushort)ExtendedMessageID.SetDhcpOption82Data, ToSetResponse)
            };
        } }

        private static SetDhcpOption82DataResponse ToSetResponse(GetDhcpOption82DataRequest source)
        {
            return source.ToSetResponse();
        }
        #endregion

        #region ResponseConverters
        /// <summary>
        /// The result carries Target and a clone of Data, so editing the new Set request leaves the
        /// source response unchanged.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters { get {
            return new IMessageConverter[] { 
                new MessageConverter<GetDhcpOption82DataResponse, SetDhcpOption82DataRequest>("Set DHCP Option 82 Data Request", (ushort)ExtendedMessageID.SetDhcpOption82Data, ToSetRequest)
            };
        } }

        private static SetDhcpOption82DataRequest ToSetRequest(GetDhcpOption82DataResponse source)
        {
            return source.ToSetRequest();
        }
        #endregion

        /// <summary>
        /// Target is listed once even though it lives on both sides, followed by the count and then
        /// the list in the same order as the response fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
			return new IFieldDescriptor[]
			{
				new GetDhcpOption82Data_IDField_TargetFieldDescriptor(),
				new GetDhcpOption82Data_Response_DataCountFieldDescriptor(),
				new GetDhcpOption82Data_Response_DataFieldDescriptor(),
			};
        }

        /// <summary>
        /// Target is the only ID field; the request's SendResult compares it between request and
        /// response and throws IDFieldMismatchException when they differ.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
			return new IFieldDescriptor[]
			{
				new GetDhcpOption82Data_IDField_TargetFieldDescriptor() 
			};
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
			return new IFieldDescriptor[]
			{
				new GetDhcpOption82Data_IDField_TargetFieldDescriptor() 
			};
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
			return new IFieldDescriptor[]
			{
				new GetDhcpOption82Data_IDField_TargetFieldDescriptor() ,
				new GetDhcpOption82Data_Response_DataCountFieldDescriptor(),
				new GetDhcpOption82Data_Response_DataFieldDescriptor(),
			};
        }
    }

	/// <summary>
	/// Has two parent types, so one instance can read and write Target on either the request base
	/// or the response base.
	/// </summary>
	class GetDhcpOption82Data_IDField_TargetFieldDescriptor : FieldDescriptor<LogLink, GetDhcpOption82DataRequestBase, GetDhcpOption82DataResponseBase>
	{
		public GetDhcpOption82Data_IDField_TargetFieldDescriptor()
            : base("Target", "Target", "Target OLT logical link")
		{
		}

        public override LogLink GetValue(GetDhcpOption82DataRequestBase parent)
		{
			return parent.Target;
		}

        public override void SetValue(GetDhcpOption82DataRequestBase parent, LogLink value)
		{
			parent.Target = value;
		}

        public override LogLink GetValue(GetDhcpOption82DataResponseBase parent)
		{
			return parent.Target;
		}

        public override void SetValue(GetDhcpOption82DataResponseBase parent, LogLink value)
		{
			parent.Target = value;
		}
	}

	class GetDhcpOption82Data_Response_DataCountFieldDescriptor : FieldDescriptor<Byte, GetDhcpOption82DataResponseBase>
	{
		/// <summary>
		/// The count comes from the Data list, so it cannot be set directly, and no SetValue is
		/// given.
		/// </summary>
		public override bool CanSetValue { get { return false; } }

		public GetDhcpOption82Data_Response_DataCountFieldDescriptor()
            : base("DataCount", "Data Count", "Number of elements in Data")
		{
		}

		public override Byte GetValue(GetDhcpOption82DataResponseBase parent)
		{
			return parent.DataCount;
		}
	}

	class GetDhcpOption82Data_Response_DataFieldDescriptor : FieldDescriptor<BoundedList<Byte>, GetDhcpOption82DataResponseBase>
	{
        public override FieldDisplayMode DisplayMode
        {
			get {
				return FieldDisplayMode.TextArea;	/* Allow copying as single string */
			}
        }

		public GetDhcpOption82Data_Response_DataFieldDescriptor()
            : base("Data", "Data", "Arbitrary DHCP option 82 data")
		{
		}

		public override IListFieldInfo GetListInfo()
		{
			// Links the Data list to the DataCount descriptor, so the framework can get the
			// element count from it.
			return new ListFieldInfo<Byte>(null, null, new GetDhcpOption82Data_Response_DataCountFieldDescriptor() );
		}

		public override BoundedList<byte> GetValue(GetDhcpOption82DataResponseBase parent)
		{
			return parent.Data;
		}

		public override void SetValue(GetDhcpOption82DataResponseBase parent, BoundedList<byte> value)
		{
			parent.Data = value;
		}
	}
}
