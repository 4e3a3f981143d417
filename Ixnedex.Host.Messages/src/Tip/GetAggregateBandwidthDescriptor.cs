/*
 * Describes message 370 to the message framework. It names the request and response types, lists
 * which fields each side carries, and supplies converters that turn a Get exchange into the
 * matching Set message 371. The field lists reuse two field descriptor classes: one for Port, read
 * and written on both the request and response bases, and one for Param, present only on the
 * response base. Port is the only ID field, and the request's SendResult throws
 * IDFieldMismatchException when a successful response echoes a different Port.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This descriptor describes the Get Aggregate Bandwidth message.
    /// </summary>
    internal class GetAggregateBandwidthDescriptor:
        MessageDescriptor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetAggregateBandwidthDescriptor"/> class.
        /// </summary>
        public GetAggregateBandwidthDescriptor()
            : base(
            typeof(GetAggregateBandwidthRequest), 
            typeof(GetAggregateBandwidthResponse),
            370, "GetAggregateBandwidth", "Get Aggregate Bandwidth", 
            "Manage egress aggregate bandwidth limit on an OLT port",
            Categories.SlaControl)
        {
        }
        
        #region Implementation of abstract members in MessageDescriptor

        /// <summary>
        /// Offers one conversion for a Get request: it becomes a Set Aggregate Bandwidth Response
        /// (371) that carries a cloned copy of the request's Port and nothing else.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new [] {
                    new MessageConverter<GetAggregateBandwidthRequest, SetAggregateBandwidthResponse>(
                        "Set Aggregate Bandwidth Response",
                        371,
                        ToSetResponse)
                };
            }
        }

        /// <summary>
        /// Offers one conversion for a Get response: it becomes a Set Aggregate Bandwidth Request
        /// (371) holding clones of Port and Param, so a value read from the device can be edited
        /// and written back without sharing objects with the response.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new [] {
                    new MessageConverter<GetAggregateBandwidthResponse, SetAggregateBandwidthRequest>(
                        "Set Aggregate Bandwidth Request",
                        371,
                        ToSetRequest)
                };
            }
        }
        /// <summary>
        /// Adapts the converter delegate to GetAggregateBandwidthRequest.ToSetResponse, which
        /// builds the Set response from a clone of Port.
        /// </summary>
        private static SetAggregateBandwidthResponse ToSetResponse(
            GetAggregateBandwidthRequest source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Adapts the converter delegate to GetAggregateBandwidthResponse.ToSetRequest; because
        /// Port and Param are cloned, changing the new request leaves the source response
        /// untouched.
        /// </summary>
        private static SetAggregateBandwidthRequest ToSetRequest(
            GetAggregateBandwidthResponse source)
        {
            return source.ToSetRequest();
        }


        /// <summary>
        /// Lists every field of the message, Port then Param, and builds new descriptor instances
        /// on each call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{
                                             new GetAggregateBandwidth_IDField_PortFieldDescriptor(),
                                             new GetAggregateBandwidth_Response_ParamFieldDescriptor(),
                                         };
        }

        /// <summary>
        /// Port alone identifies the target, matching the only field the request's SendResult
        /// compares against the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{
                                             new GetAggregateBandwidth_IDField_PortFieldDescriptor(),
                                         };
        }

        /// <summary>
        /// A Get request carries only the Port to read from.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{
                                             new GetAggregateBandwidth_IDField_PortFieldDescriptor(),
                                         };
        }

        /// <summary>
        /// The response repeats Port and adds the Param read from the device, the same two fields
        /// GetAllFields lists.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{
                                             new GetAggregateBandwidth_IDField_PortFieldDescriptor(),
                                             new GetAggregateBandwidth_Response_ParamFieldDescriptor(),
                                         };
        }

        #endregion
    }

    /// <summary>
    /// Implementation of Port field.
    /// </summary>
    /// <seealso cref="GetAggregateBandwidthRequestBase.Port"/>
    /// <seealso cref="GetAggregateBandwidthResponseBase.Port"/>
    internal class GetAggregateBandwidth_IDField_PortFieldDescriptor :
        FieldDescriptor<Utilities.PortLabel, GetAggregateBandwidthRequestBase, GetAggregateBandwidthResponseBase>
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public GetAggregateBandwidth_IDField_PortFieldDescriptor()
            : base("Port", "Port", 
            "OLT EPON/NNI port to control")
        {
        }

        /// <summary>
        /// Port is declared on both the request and response bases, so this descriptor provides a
        /// getter and setter pair for each; the parent's static type picks the overload.
        /// </summary>
        public override Utilities.PortLabel GetValue(
            GetAggregateBandwidthRequestBase parent)
        {
            return parent.Port;
        }

        public override void SetValue(
            GetAggregateBandwidthRequestBase parent,
            Utilities.PortLabel value)
        {
            parent.Port = value;
        }

        public override Utilities.PortLabel GetValue(
            GetAggregateBandwidthResponseBase parent)
        {
            return parent.Port;
        }

        public override void SetValue(
            GetAggregateBandwidthResponseBase parent,
            Utilities.PortLabel value)
        {
            parent.Port = value;
        }
    }

    /// <summary>
    /// Implementation of Param field.
    /// </summary>
    /// <seealso cref="GetAggregateBandwidthResponseBase.Param"/>
    internal class GetAggregateBandwidth_Response_ParamFieldDescriptor :
        FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.AggregateBandwidthParams, GetAggregateBandwidthResponseBase>
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public GetAggregateBandwidth_Response_ParamFieldDescriptor()
            : base("Param", "Param", 
            "Aggregate shaping parameters")
        {
        }
        /// <summary>
        /// Param exists only on the response base, so this descriptor has a single getter and
        /// setter pair.
        /// </summary>
        public override Ixnedex.Host.Messages.Tip.Structures.AggregateBandwidthParams GetValue(
            GetAggregateBandwidthResponseBase parent)
        {
            return parent.Param;
        }

        public override void SetValue(
            GetAggregateBandwidthResponseBase parent,
            Ixnedex.Host.Messages.Tip.Structures.AggregateBandwidthParams value)
        {
            parent.Param = value;
        }
    }
}
