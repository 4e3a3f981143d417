/*
 * Describes the Get Aggregate Bandwidth message (ID 84) to the message framework. It gives the
 * request and response types, display texts and category, says which fields the message has, and
 * says how to turn it into the matching Set message. The request converter builds a
 * SetAggregateBandwidthResponse that carries only Dir. The response converter builds a
 * SetAggregateBandwidthRequest that carries Dir, AggBw and MaxBurst, so a value read back can be
 * written again. Every accessor returns new arrays and new descriptor instances on each call.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Gets the value of the global aggregate bandwidth limit for traffic in the specified direction.
    /// </summary>
    class GetAggregateBandwidthDescriptor : MessageDescriptor
    { 
       /// <summary>
       /// 84 is the same value that GetAggregateBandwidthRequest and GetAggregateBandwidthResponse
       /// return as their MessageID, so the descriptor and the message classes describe one
       /// message.
       /// </summary>
       public GetAggregateBandwidthDescriptor() 
            :base(typeof(GetAggregateBandwidthRequest), typeof(GetAggregateBandwidthResponse), 
            84, "GetAggregateBandwidth", 
            "Get Aggregate Bandwidth", 
            "Manage aggregate bandwidth limit on the entire OLT", 
            Categories.SlaControl)
        {
        }

        /// <summary>
        /// A Get request holds only Dir, so converting it to the Set response copies just that
        /// field, through GetAggregateBandwidthRequest.ToSetResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get 
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetAggregateBandwidthRequest, SetAggregateBandwidthResponse>(
                        "Set Aggregate Bandwidth Response",
                        85,
                        ToSetResponse)
                };
            }
        }

        /// <summary>
        /// Converting a read response into a Set request copies Dir, AggBw and MaxBurst. For
        /// example, a response with Dir Upstream, AggBw 100000 and MaxBurst 64 becomes a Set
        /// request with those three values.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get 
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetAggregateBandwidthResponse, SetAggregateBandwidthRequest>(
                        "Set Aggregate Bandwidth Request",
                        85,
                        ToSetRequest)
                };
            }
        }


        /// <summary>
        /// These static method groups serve as the converter delegates and forward to the message
        /// classes, so the field copying itself lives in ToSetResponse and ToSetRequest.
        /// </summary>
        static SetAggregateBandwidthResponse ToSetResponse(GetAggregateBandwidthRequest source)
        {
            return source.ToSetResponse();
        }


        static SetAggregateBandwidthRequest ToSetRequest(GetAggregateBandwidthResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Dir appears only once here, although both request and response carry it, because one
        /// descriptor serves both parent types.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                 new GetAggregateBandwidth_IDField_DirFieldDescriptor(),
                 new GetAggregateBandwidth_Response_AggBwFieldDescriptor(),
                 new GetAggregateBandwidth_Response_MaxBurstFieldDescriptor()
            };
        }

        /// <summary>
        /// Dir is the only ID field. SendResult checks that a successful response echoes the
        /// request's Dir and throws IDFieldMismatchException if it does not.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                 new GetAggregateBandwidth_IDField_DirFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                 new GetAggregateBandwidth_IDField_DirFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                 new GetAggregateBandwidth_IDField_DirFieldDescriptor(),
                 new GetAggregateBandwidth_Response_AggBwFieldDescriptor(),
                 new GetAggregateBandwidth_Response_MaxBurstFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Declared over both base classes, so a single Dir descriptor reads and writes the field on
    /// requests and responses alike.
    /// </summary>
    class GetAggregateBandwidth_IDField_DirFieldDescriptor : FieldDescriptor<Direction, GetAggregateBandwidthRequestBase, GetAggregateBandwidthResponseBase>
    {
        public GetAggregateBandwidth_IDField_DirFieldDescriptor()
            :base("Dir", "Dir", "The direction of traffic (upstream / downstream)")
        {
        }

        public override Direction GetValue(GetAggregateBandwidthRequestBase parent)
        {
            return parent.Dir;
        }
        
        public override void SetValue(GetAggregateBandwidthRequestBase parent, Direction value)
        {
            parent.Dir = value;
        }

        public override Direction GetValue(GetAggregateBandwidthResponseBase parent)
        {
            return parent.Dir;
        }
        
        public override void SetValue(GetAggregateBandwidthResponseBase parent, Direction value)
        {
            parent.Dir = value;
        }

    }

    /// <summary>
    /// Has a single parent type, so only response objects expose AggBw through this descriptor.
    /// </summary>
    class GetAggregateBandwidth_Response_AggBwFieldDescriptor : FieldDescriptor<uint, GetAggregateBandwidthResponseBase>
    {
        public GetAggregateBandwidth_Response_AggBwFieldDescriptor()
            :base("AggBw", "Agg Bw", "Aggregate (overall) bandwidth limit (Kbps)")
        {
        }

        public override uint GetValue(GetAggregateBandwidthResponseBase parent)
        {
            return parent.AggBw;
        }
        
        public override void SetValue(GetAggregateBandwidthResponseBase parent, uint value)
        {
            parent.AggBw = value;
        }

    }

    /// <summary>
    /// MaxBurst is a 16-bit unsigned value, so it ranges from 0 to 65535.
    /// </summary>
    class GetAggregateBandwidth_Response_MaxBurstFieldDescriptor : FieldDescriptor<UInt16, GetAggregateBandwidthResponseBase>
    {
        public GetAggregateBandwidth_Response_MaxBurstFieldDescriptor()
            :base("MaxBurst", "Max Burst", "Maximum total burst size (KBytes)")
        {
        }

        public override UInt16 GetValue(GetAggregateBandwidthResponseBase parent)
        {
            return parent.MaxBurst;
        }
        
        public override void SetValue(GetAggregateBandwidthResponseBase parent, UInt16 value)
        {
            parent.MaxBurst = value;
        }

    }


}
