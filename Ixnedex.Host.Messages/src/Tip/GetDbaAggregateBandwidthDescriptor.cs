/*
 * Registers message 411 with the message framework, giving its request and response types, names,
 * a description and a category, and lists which fields make up each side. Port is the ID field and
 * appears in both request and response, while Param appears only in the response. Two converters
 * link this Get message to the Set message 412: a Get request becomes a Set response, and a Get
 * response becomes a Set request. Each converter delegates to the conversion methods on the
 * message classes. The field descriptor classes give the framework typed get and set access to
 * those two properties.
 */
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.Messages.Tip.Persistent;

namespace Ixnedex.Host.Messages.Tip
{
    #region Descriptor

    /// <summary>
    /// Each converter property and field-list method builds a new array with new descriptor
    /// instances on every call.
    /// </summary>
    class GetDbaAggregateBandwidthDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The 411 given here is the same ID that both message classes report through
        /// IMessagePart.MessageID.
        /// </summary>
        public GetDbaAggregateBandwidthDescriptor()
            : base(typeof(GetDbaAggregateBandwidthRequest), 
                    typeof(GetDbaAggregateBandwidthResponse), 
                    411, 
                    "GetDbaAggregateBandwidth", "Get DBA Aggregate Bandwidth", "Manage the ingress/DBA aggregate bandwidth limit per EPON port", Categories.SlaControl)
        {
        }

        /// <summary>
        /// The 412 passed to the converter is the ID of the target Set message, not of this one.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[] { 
                new MessageConverter<GetDbaAggregateBandwidthRequest, SetDbaAggregateBandwidthResponse>("Set DBA Aggregate Bandwidth Response", 412, ToSetResponse)
 } ; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { 
                new MessageConverter<GetDbaAggregateBandwidthResponse, SetDbaAggregateBandwidthRequest>("Set DBA Aggregate Bandwidth Request", 412, ToSetRequest)
 } ; }
        }

        /// <summary>
        /// Static wrappers let the converters take a method group; they only forward to the
        /// message's own conversion method.
        /// </summary>
        private static SetDbaAggregateBandwidthResponse ToSetResponse(GetDbaAggregateBandwidthRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetDbaAggregateBandwidthRequest ToSetRequest(GetDbaAggregateBandwidthResponse source)
        {
            return source.ToSetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetDbaAggregateBandwidth_IDField_PortFieldDescriptor()
 
                ,new GetDbaAggregateBandwidth_Response_ParamFieldDescriptor()
 
            };
        }

        /// <summary>
        /// Port alone identifies the target, and it is the value SendResult compares between
        /// request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new GetDbaAggregateBandwidth_IDField_PortFieldDescriptor()
 
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetDbaAggregateBandwidth_IDField_PortFieldDescriptor()
 
            };
        }

        /// <summary>
        /// The response list repeats Port because the reply echoes it back alongside Param.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetDbaAggregateBandwidth_IDField_PortFieldDescriptor()
 
                ,new GetDbaAggregateBandwidth_Response_ParamFieldDescriptor()
 
            };
        }
    }

    #endregion

    #region Request / Response Fields

    /// <summary>
    /// Typed against the two generated base classes, so it reads and writes Port on the request and
    /// response classes derived from them.
    /// </summary>
    class GetDbaAggregateBandwidth_IDField_PortFieldDescriptor : FieldDescriptor<PortLabel, GetDbaAggregateBandwidthRequestBase, GetDbaAggregateBandwidthResponseBase>
    {
        public GetDbaAggregateBandwidth_IDField_PortFieldDescriptor()
            : base("Port", "Port", "OLT EPON port to control")
        {
        }

        public override PortLabel GetValue(GetDbaAggregateBandwidthRequestBase parent)
        {
            return parent.Port;
        }

        public override void SetValue(GetDbaAggregateBandwidthRequestBase parent, PortLabel value)
        {
            parent.Port = value;
        }

        public override PortLabel GetValue(GetDbaAggregateBandwidthResponseBase parent)
        { 
            return parent.Port;
        }

        public override void SetValue(GetDbaAggregateBandwidthResponseBase parent, PortLabel value)
        {
            parent.Port = value;
        }
    }
    
    /// <summary>
    /// Bound only to the response base, because Param is not part of the request.
    /// </summary>
    class GetDbaAggregateBandwidth_Response_ParamFieldDescriptor : FieldDescriptor<AggregateBandwidthParams, GetDbaAggregateBandwidthResponseBase>
    {
        public GetDbaAggregateBandwidth_Response_ParamFieldDescriptor()
            : base("Param","Param","Aggregate shaping parameters")
        {
        }
        
        public override AggregateBandwidthParams GetValue(GetDbaAggregateBandwidthResponseBase parent)
        {
            return parent.Param;
        }

        public override void SetValue(GetDbaAggregateBandwidthResponseBase parent, AggregateBandwidthParams value)
        {
            parent.Param = value;
        }
    }
    #endregion
}
