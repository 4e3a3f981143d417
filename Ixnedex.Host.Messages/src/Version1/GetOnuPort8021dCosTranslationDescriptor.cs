/*
 * Describes message 199 so that generic code can work with it. The description covers its request
 * and response types, its names and category, converters to message 200, and one descriptor per
 * field, which reads and writes that field by name. OnuPort is the only ID field and appears in
 * both the request and the response. Reserved, TablesCount and Tables belong to the response
 * alone. TablesCount is read-only and serves as the length field of the Tables list. Each getter
 * builds new descriptor instances on every call.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    class GetOnuPort8021dCosTranslationDescriptor : MessageDescriptor
    {
        public GetOnuPort8021dCosTranslationDescriptor()
            : base(typeof(GetOnuPort8021dCosTranslationRequest), typeof(GetOnuPort8021dCosTranslationResponse), 199, "GetOnuPort8021dCosTranslation", "Get ONU Port 802.1d COS Translation", "Manage ONU port 802.1p CoS Translation", Categories.PortManagement)
        {
        }

        #region Message Converters

        /// <summary>
        /// The only request converter turns a Get request into a Set response (ID 200) through the
        /// request's ToSetResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOnuPort8021dCosTranslationRequest, SetOnuPort8021dCosTranslationResponse>("Set ONU Port 802.1d COS Translation Response", 200, ToSetResponse),
                };
            }
        }

         /// <summary>
         /// The only response converter turns a received Get response into a Set request (ID 200),
         /// so the values that were read can be written back.
         /// </summary>
         public override IEnumerable<IMessageConverter> ResponseConverters
         {
             get
             {
                 return new IMessageConverter[]
                 {
                     new MessageConverter<GetOnuPort8021dCosTranslationResponse, SetOnuPort8021dCosTranslationRequest>("Set ONU Port 802.1d COS Translation Request", 200, ToSetRequest),
                 };
             }
         }

        /// <summary>
        /// This static adapter has the delegate shape that MessageConverter expects, and forwards
        /// to the message's own conversion method.
        /// </summary>
        static SetOnuPort8021dCosTranslationResponse ToSetResponse(GetOnuPort8021dCosTranslationRequest source)
        {
            return source.ToSetResponse();
        }

        static SetOnuPort8021dCosTranslationRequest ToSetRequest(GetOnuPort8021dCosTranslationResponse source)
        {
            return source.ToSetRequest();
        }

        #endregion // Message Converters

        #region Fields Descriptors

        /// <summary>
        /// Lists every field, with the ID field first and then the three response fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetOnuPort8021dCosTranslation_IDField_OnuPortFieldDescriptor(),
                    new GetOnuPort8021dCosTranslation_Response_ReservedFieldDescriptor(),
                    new GetOnuPort8021dCosTranslation_Response_TablesCountFieldDescriptor(),
                    new GetOnuPort8021dCosTranslation_Response_TablesFieldDescriptor(),
                };
        }

        /// <summary>
        /// OnuPort is the only ID field. It is the value that the request's SendResult compares
        /// against the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetOnuPort8021dCosTranslation_IDField_OnuPortFieldDescriptor(),
                };
        }

        /// <summary>
        /// The request carries nothing but the ID field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetOnuPort8021dCosTranslation_IDField_OnuPortFieldDescriptor(),
                };
        }

        /// <summary>
        /// Lists the same set as GetAllFields, because every field appears in the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetOnuPort8021dCosTranslation_IDField_OnuPortFieldDescriptor(),
                    new GetOnuPort8021dCosTranslation_Response_ReservedFieldDescriptor(),
                    new GetOnuPort8021dCosTranslation_Response_TablesCountFieldDescriptor(),
                    new GetOnuPort8021dCosTranslation_Response_TablesFieldDescriptor(),
                };
        }

        #endregion // Fields Descriptors
    }

    /// <summary>
    /// Takes two parent types, so the same OnuPort field can be read and set on both the request
    /// base and the response base.
    /// </summary>
    class GetOnuPort8021dCosTranslation_IDField_OnuPortFieldDescriptor
        : FieldDescriptor<Structures.PortLabel, GetOnuPort8021dCosTranslationRequestBase, GetOnuPort8021dCosTranslationResponseBase>
    {
        public GetOnuPort8021dCosTranslation_IDField_OnuPortFieldDescriptor()
            : base("OnuPort", "ONU Port", "ONU port to manage")
        {
        }

        #region GetOnuPort8021dCosTranslationRequestBase Members

        public override Structures.PortLabel GetValue(GetOnuPort8021dCosTranslationRequestBase parent)
        {
            return parent.OnuPort;
        }

        public override void SetValue(GetOnuPort8021dCosTranslationRequestBase parent, Structures.PortLabel value)
        {
            parent.OnuPort = value;
        }

        #endregion

        #region GetOnuPort8021dCosTranslationResponseBase Members

        public override Structures.PortLabel GetValue(GetOnuPort8021dCosTranslationResponseBase parent)
        {
            return parent.OnuPort;
        }

        public override void SetValue(GetOnuPort8021dCosTranslationResponseBase parent, Structures.PortLabel value)
        {
             parent.OnuPort = value;
        }

        #endregion
    }

    /// <summary>
    /// Exists only on the response. Its description says not to set it, yet SetValue still writes
    /// the value to the parent.
    /// </summary>
    class GetOnuPort8021dCosTranslation_Response_ReservedFieldDescriptor
        : FieldDescriptor<Byte, GetOnuPort8021dCosTranslationResponseBase>
    {
        public GetOnuPort8021dCosTranslation_Response_ReservedFieldDescriptor()
            : base("Reserved", "Reserved", "Reserved field -- do not set")
        {
        }

        public override Byte GetValue(GetOnuPort8021dCosTranslationResponseBase parent)
        {
            return parent.Reserved;
        }

        public override void SetValue(GetOnuPort8021dCosTranslationResponseBase parent, Byte value)
        {
             parent.Reserved = value;
        }
    }

    class GetOnuPort8021dCosTranslation_Response_TablesCountFieldDescriptor
        : FieldDescriptor<Byte, GetOnuPort8021dCosTranslationResponseBase>
    {
        public GetOnuPort8021dCosTranslation_Response_TablesCountFieldDescriptor()
            : base("TablesCount", "Tables Count", "Number of elements in Tables")
        {
        }

        /// <summary>
        /// The setter is disabled and no SetValue is given, because the count is only read from the
        /// parent's TablesCount.
        /// </summary>
        public override Boolean CanSetValue { get { return false; } }

        public override Byte GetValue(GetOnuPort8021dCosTranslationResponseBase parent)
        {
            return parent.TablesCount;
        }
    }

    class GetOnuPort8021dCosTranslation_Response_TablesFieldDescriptor
        : FieldDescriptor<BoundedList<OnuPortCosTable>, GetOnuPort8021dCosTranslationResponseBase>
    {
        public GetOnuPort8021dCosTranslation_Response_TablesFieldDescriptor()
            : base("Tables", "Tables", "Priority mapping tables")
        {
        }

        /// <summary>
        /// No minimum or maximum is set. The list's length is linked to the TablesCount descriptor,
        /// which supplies the element count.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<OnuPortCosTable>(
				minimumEntries: null,
				maximumEntries: null,
				lengthONTMessageFieldDescriptor: new GetOnuPort8021dCosTranslation_Response_TablesCountFieldDescriptor(),
				allInstancesDetail: null);
        }

        /// <summary>
        /// Returns the parent's list object itself, so changes made through it change the message.
        /// </summary>
        public override BoundedList<OnuPortCosTable> GetValue(GetOnuPort8021dCosTranslationResponseBase parent)
        {
            return parent.Tables;
        }

        public override void SetValue(GetOnuPort8021dCosTranslationResponseBase parent, BoundedList<OnuPortCosTable> value)
        {
             parent.Tables = value;
        }
    }
}
