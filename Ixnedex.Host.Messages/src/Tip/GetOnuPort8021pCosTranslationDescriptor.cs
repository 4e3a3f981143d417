/*
 * Describes the Get ONU port 802.1p CoS translation message pair to the message framework. It
 * pairs the request type with the response type, lists the fields each carries, and says how one
 * side of a Get exchange becomes the matching Set message. The descriptor class registers the
 * types and returns field descriptors. The small field descriptor classes give the framework typed
 * read and write access to each property of the request and response bases. OnuPort is the only ID
 * field and is shared by request and response, while Reserved, TablesCount and Tables appear on
 * the response only.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
    class GetOnuPort8021pCosTranslationDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The 199 passed here is 0xc7, the same value GetOnuPort8021pCosTranslationRequest and
        /// GetOnuPort8021pCosTranslationResponse return as their MessageID, so this number and
        /// those properties must be kept in step.
        /// </summary>
        public GetOnuPort8021pCosTranslationDescriptor()
            : base(typeof(GetOnuPort8021pCosTranslationRequest), typeof(GetOnuPort8021pCosTranslationResponse),
       199, 
       @"GetOnuPort8021pCosTranslation", "Get ONU Port 802.1p CoS Translation", "Manage ONU port 802.1p CoS Translation",
       Categories.PortManagement)
        { }

        #region IMessageDescriptor Members

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A Get request is converted to a Set response under code 200; ToSetResponse on
                // the request copies only OnuPort.
                return new IMessageConverter[] {
            new MessageConverter<GetOnuPort8021pCosTranslationRequest, SetOnuPort8021pCosTranslationResponse>("Set ONU Port 802.1p CoS Translation Response", 200, ToSetResponse)
                 };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A received Get response can be turned into a Set request that carries the same
                // OnuPort, Reserved and Tables, so values read from the OLT can be written back.
                return new IMessageConverter[] {
            new MessageConverter<GetOnuPort8021pCosTranslationResponse, SetOnuPort8021pCosTranslationRequest> ("Set ONU Port 802.1p CoS Translation Request", 200, ToSetRequest)
                 };
            }
        }

        /// <summary>
        /// Static wrappers let the converters take method groups; the actual field copying lives on
        /// the message classes.
        /// </summary>
        private static SetOnuPort8021pCosTranslationResponse ToSetResponse(GetOnuPort8021pCosTranslationRequest source)
        {
       return source.ToSetResponse();
        }

        private static SetOnuPort8021pCosTranslationRequest ToSetRequest(GetOnuPort8021pCosTranslationResponse source)
        {
       return source.ToSetRequest();
        }

        /// <summary>
        /// Each call builds new descriptor instances. The order, OnuPort then Reserved, TablesCount
        /// and Tables, follows the order the response packs its fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
       return new IFieldDescriptor[] { 
           new GetOnuPort8021pCosTranslation_IDField_OnuPortFieldDescriptor(),
           new GetOnuPort8021pCosTranslation_Response_ReservedFieldDescriptor(),
           new GetOnuPort8021pCosTranslation_Response_TablesCountFieldDescriptor(),
           new GetOnuPort8021pCosTranslation_Response_TablesFieldDescriptor(),
           };
        }

        /// <summary>
        /// OnuPort is the sole ID field, and it is also the value SendResult checks for a mismatch
        /// between request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
       return new IFieldDescriptor[] { 
           new GetOnuPort8021pCosTranslation_IDField_OnuPortFieldDescriptor(),
           };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
       return new IFieldDescriptor[] { 
           new GetOnuPort8021pCosTranslation_IDField_OnuPortFieldDescriptor(),
           };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
       return new IFieldDescriptor[] { 
           new GetOnuPort8021pCosTranslation_IDField_OnuPortFieldDescriptor(),
           new GetOnuPort8021pCosTranslation_Response_ReservedFieldDescriptor(),
           new GetOnuPort8021pCosTranslation_Response_TablesCountFieldDescriptor(),
           new GetOnuPort8021pCosTranslation_Response_TablesFieldDescriptor(),
           };
        }

        #endregion
    }

    /// <summary>
    /// Implements both the request-base and response-base accessors, so one descriptor serves
    /// OnuPort on either side of the exchange.
    /// </summary>
    class GetOnuPort8021pCosTranslation_IDField_OnuPortFieldDescriptor : FieldDescriptor<Utilities.PortLabel, GetOnuPort8021pCosTranslationRequestBase, GetOnuPort8021pCosTranslationResponseBase>
    {
        public GetOnuPort8021pCosTranslation_IDField_OnuPortFieldDescriptor()
        : base("OnuPort", "ONU Port", "ONU port to manage")
        { }

        public override Utilities.PortLabel GetValue(GetOnuPort8021pCosTranslationRequestBase parent)
        { return parent.OnuPort; }

        public override void SetValue(GetOnuPort8021pCosTranslationRequestBase parent, Utilities.PortLabel value)
        { parent.OnuPort = value; }

        public override Utilities.PortLabel GetValue(GetOnuPort8021pCosTranslationResponseBase parent)
        { return parent.OnuPort; }

        public override void SetValue(GetOnuPort8021pCosTranslationResponseBase parent, Utilities.PortLabel value)
        { parent.OnuPort = value; }
    }

    /// <summary>
    /// Reserved is readable and writable like any byte field, even though its description asks
    /// callers not to set it.
    /// </summary>
    class GetOnuPort8021pCosTranslation_Response_ReservedFieldDescriptor : FieldDescriptor<Byte, GetOnuPort8021pCosTranslationResponseBase>
    {
        public GetOnuPort8021pCosTranslation_Response_ReservedFieldDescriptor()
        : base("Reserved", "Reserved", "Reserved field -- do not set")
        { }

        public override Byte GetValue(GetOnuPort8021pCosTranslationResponseBase parent)
        { return parent.Reserved; }

        public override void SetValue(GetOnuPort8021pCosTranslationResponseBase parent, Byte value)
        { parent.Reserved = value; }
    }

    /// <summary>
    /// The response derives TablesCount from Tables.Count, so this descriptor offers a getter and
    /// no SetValue override.
    /// </summary>
    class GetOnuPort8021pCosTranslation_Response_TablesCountFieldDescriptor : FieldDescriptor<Byte, GetOnuPort8021pCosTranslationResponseBase>
    {
        public GetOnuPort8021pCosTranslation_Response_TablesCountFieldDescriptor()
        : base("TablesCount", "Tables Count", "Number of elements in Tables")
        { }

        /// <summary>
        /// Returning false marks the field read-only for the framework, which matches the missing
        /// setter.
        /// </summary>
        public override bool CanSetValue
        { get { return false; } }

        public override Byte GetValue(GetOnuPort8021pCosTranslationResponseBase parent)
        { return parent.TablesCount; }
    }

    class GetOnuPort8021pCosTranslation_Response_TablesFieldDescriptor : FieldDescriptor<BoundedList<OnuPortCosTable>, GetOnuPort8021pCosTranslationResponseBase>
    {
        public GetOnuPort8021pCosTranslation_Response_TablesFieldDescriptor()
        : base("Tables", "Tables", "Priority mapping tables")
        { }

        /// <summary>
        /// Links the Tables list to its TablesCount descriptor; a fresh count descriptor is created
        /// on every call.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        { return new ListFieldInfo<Structures.OnuPortCosTable>(null, null, new GetOnuPort8021pCosTranslation_Response_TablesCountFieldDescriptor(), null); }

        public override BoundedList<OnuPortCosTable> GetValue(GetOnuPort8021pCosTranslationResponseBase parent)
        { return parent.Tables; }

        public override void SetValue(GetOnuPort8021pCosTranslationResponseBase parent, BoundedList<OnuPortCosTable> value)
        { parent.Tables = value; }
    }
}
