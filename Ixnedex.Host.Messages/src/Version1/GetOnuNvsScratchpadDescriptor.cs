using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Provides a descriptor for the ONU NVS Scratchpad read message.
    /// </summary>
    class GetOnuNvsScratchpadDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Initializes a new instance of the <c>GetOnuNvsScratchpadDescriptor</c> class.
        /// </summary>
        public GetOnuNvsScratchpadDescriptor()
            : base(typeof(GetOnuNvsScratchpadRequest),
                   typeof(GetOnuNvsScratchpadResponse),
                   MessageIDMap.GetOnuNvsScratchpadRequest,
                   "GetOnuNvsScratchpad", "Get ONU NVS Scratchpad", "ONU NVS scratchpad", Categories.OnuLowLevel)
        { }


        /// <summary>
        /// Gets the list of message converters for the request message.
        /// </summary>
        /// <remarks>This includes "send-and-forget" rules for base versions of the request message.  Use the
        /// <see cref="GetChildConverters"/> method to get rules for the child response messages.</remarks>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A read request converts only into the write response, because the request
                // carries the ID field alone and a write response needs nothing more.
                return new IMessageConverter[]
                           {
                               new MessageConverter<GetOnuNvsScratchpadRequest, SetOnuNvsScratchpadResponse>("Set ONU NVS Scratchpad Response", MessageIDMap.SetOnuNvsScratchpadRequest, ToSetResponse),

                           };
            }
        }

        /// <summary>
        /// Gets the list of message converters for the response message.
        /// </summary>
        /// <remarks>This includes "send-and-forget" rules for base versions of the response message.  Use the
        /// <see cref="GetChildConverters"/> method to get rules for the child response messages.</remarks>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A read response converts into a write request, so values read from an ONU can be
                // edited and written back.
                return new IMessageConverter[]
                           {
                               new MessageConverter<GetOnuNvsScratchpadResponse, SetOnuNvsScratchpadRequest>("Set ONU NVS Scratchpad Request", MessageIDMap.SetOnuNvsScratchpadRequest, ToSetRequest),

                           };
            }
        }

        private static SetOnuNvsScratchpadResponse ToSetResponse(GetOnuNvsScratchpadRequest source)
        {
          // The request class does the field copying, so this descriptor stays a thin adapter.
          return source.ToSetResponse();
        }

        private static SetOnuNvsScratchpadRequest ToSetRequest(GetOnuNvsScratchpadResponse source)
        {
          // The response class does the field copying, Data included.
          return source.ToSetRequest();
        }

        /// <summary>
        /// Gets descriptors for all fields in both request and response messages.
        /// </summary>
        /// <returns>All message fields.  Field descriptors with the same <c>FieldName</c> are considered to be the
        /// same field.</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Onu is listed once although it appears in both messages, because descriptors with
            // the same field name count as one field.
            return new IFieldDescriptor[]
                       {
                           new GetOnuNvsScratchpad_IDField_OnuFieldDescriptor(),
                           new GetOnuNvsScratchpad_Response_DataFieldDescriptor()

                       };
        }

        /// <summary>
        /// Gets descriptors for only those fields that appear in both the request message and response message.  These
        /// are the "ID fields", which are used to pair request and response messages.
        /// </summary>
        /// <returns>The fields appearing in both request and response messages.</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Onu is the only field shared by request and response, so it alone pairs a response
            // with its request.
            return new IFieldDescriptor[]
                       {

                           new GetOnuNvsScratchpad_IDField_OnuFieldDescriptor(),

                       };
        }

        /// <summary>
        /// Gets all field descriptors for the request message.
        /// </summary>
        /// <returns>The descriptors for the message fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // A read request names only the ONU to read from and carries no data.
            return new IFieldDescriptor[]
                       {

                           new GetOnuNvsScratchpad_IDField_OnuFieldDescriptor(),

                       };
        }

        /// <summary>
        /// Gets all field descriptors for the response message.
        /// </summary>
        /// <returns>The descriptors for the message fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response repeats the ONU and adds the scratchpad bytes.
            return new IFieldDescriptor[]
                       {

                           new GetOnuNvsScratchpad_IDField_OnuFieldDescriptor(),
                           new GetOnuNvsScratchpad_Response_DataFieldDescriptor()

                       };
        }
    }

    /// <summary>
    /// One descriptor serves both message bases, so the ONU field is edited the same way on either
    /// side.
    /// </summary>
    class GetOnuNvsScratchpad_IDField_OnuFieldDescriptor : FieldDescriptor<Utilities.MacAddress, GetOnuNvsScratchpadRequestBase, GetOnuNvsScratchpadResponseBase>
    {
        public GetOnuNvsScratchpad_IDField_OnuFieldDescriptor()
            : base("Onu", "ONU", "ONU that has the I2c device")
        {

        }

        public override Utilities.MacAddress GetValue(GetOnuNvsScratchpadRequestBase parent)
        {
            return parent.Onu;
        }

        public override void SetValue(GetOnuNvsScratchpadRequestBase parent, Utilities.MacAddress value)
        {
            parent.Onu = value;
        }

        public override Utilities.MacAddress GetValue(GetOnuNvsScratchpadResponseBase parent)
        {
            return parent.Onu;
        }

        public override void SetValue(GetOnuNvsScratchpadResponseBase parent, Utilities.MacAddress value)
        {
            parent.Onu = value;
        }

    }

    /// <summary>
    /// Data exists only on the response base, so this descriptor takes a single parent type.
    /// </summary>
    class GetOnuNvsScratchpad_Response_DataFieldDescriptor : FieldDescriptor<BoundedList<byte>, GetOnuNvsScratchpadResponseBase>
    {

        public GetOnuNvsScratchpad_Response_DataFieldDescriptor()
            : base("Data", "Data", "Scratchpad data blob")
        {

        }

        public override FieldDisplayMode DisplayMode
        {
            get
            {
                // Edit mode lets the user change the bytes before a converted write request is
                // sent.
                return FieldDisplayMode.Edit;
            }
        }

        public override IListFieldInfo GetListInfo()
        {
            // The list is described as plain bytes, with no bounds given here.
            return new ListFieldInfo<byte>();
        }

        public override BoundedList<byte> GetValue(GetOnuNvsScratchpadResponseBase parent)
        {
            return parent.Data;
        }

        public override void SetValue(GetOnuNvsScratchpadResponseBase parent, BoundedList<byte> value)
        {
            parent.Data = value;
        }

    }

}
