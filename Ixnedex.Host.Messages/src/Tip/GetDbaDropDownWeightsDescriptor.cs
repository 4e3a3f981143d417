/*
 * Describes message 352 to the message framework. It binds the Get DBA drop-down weights request
 * and response types and lists which fields identify the message, which travel in the request and
 * which come back in the response. It also offers converters that turn a Get request into a Set
 * response and a Get response into a Set request, both as message 353. Field access goes through
 * two descriptor classes: Port, which is read and written on the request and response base types,
 * and Weights, which exists only on the response and is fixed at seven entries.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
    class GetDbaDropDownWeightsDescriptor : MessageDescriptor
    {
        public GetDbaDropDownWeightsDescriptor() : base(typeof(GetDbaDropDownWeightsRequest), typeof(GetDbaDropDownWeightsResponse), 352, "GetDbaDropDownWeights", "Get DBA Drop-down Weights", "Manage ingress/DBA drop-down weights", Categories.SlaControl)
        {
        }
        public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each read of this property builds a new array holding a fresh converter. The
                // converter is labelled with message 353 and leaves the field copying to
                // ToSetResponse.
                return new IMessageConverter[] { new MessageConverter<GetDbaDropDownWeightsRequest, SetDbaDropDownWeightsResponse>("Set DBA Drop-down Weights Response", 353, new MessagePartConverter<GetDbaDropDownWeightsRequest, SetDbaDropDownWeightsResponse>(ToSetResponse))
				};
            }
        }
        public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // This mirrors RequestConverters: a Get response becomes a Set request with
                // message 353, and the mapping is left to ToSetRequest.
                return new IMessageConverter[] { new MessageConverter<GetDbaDropDownWeightsResponse, SetDbaDropDownWeightsRequest>("Set DBA Drop-down Weights Request", 353, new MessagePartConverter<GetDbaDropDownWeightsResponse, SetDbaDropDownWeightsRequest>(ToSetRequest))
				};
            }
        }
        /// <summary>
        /// This is a thin adapter so that a static method fits the MessagePartConverter delegate;
        /// the mapping itself lives in the request's own ToSetResponse.
        /// </summary>
        private static SetDbaDropDownWeightsResponse ToSetResponse(GetDbaDropDownWeightsRequest source)
        {
return source.ToSetResponse();
        }
        private static SetDbaDropDownWeightsRequest ToSetRequest(GetDbaDropDownWeightsResponse source)
        {
return source.ToSetRequest();
        }
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
        {
// Port comes first in every list. The ID and request lists hold only Port, while the response and
// full lists add Weights.
return new IFieldDescriptor[] { new GetDbaDropDownWeights_IDField_PortFieldDescriptor(), new GetDbaDropDownWeights_Response_WeightsFieldDescriptor()
			};
        }
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
        {
return new IFieldDescriptor[] { new GetDbaDropDownWeights_IDField_PortFieldDescriptor()
			};
        }
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
        {
return new IFieldDescriptor[] { new GetDbaDropDownWeights_IDField_PortFieldDescriptor()
			};
        }
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
        {
return new IFieldDescriptor[] { new GetDbaDropDownWeights_IDField_PortFieldDescriptor(), new GetDbaDropDownWeights_Response_WeightsFieldDescriptor()
			};
        }
    }
    /// <summary>
    /// Port is read and written on both the request and response base types, so the framework can
    /// compare or copy the ID field across the pair.
    /// </summary>
    class GetDbaDropDownWeights_IDField_PortFieldDescriptor : FieldDescriptor<Utilities.PortLabel, GetDbaDropDownWeightsRequestBase, GetDbaDropDownWeightsResponseBase>
    {
        public GetDbaDropDownWeights_IDField_PortFieldDescriptor() : base("Port", "Port", "OLT EPON port to control")
        {
        }
        public override Utilities.PortLabel GetValue(GetDbaDropDownWeightsRequestBase parent)
        {
return parent.Port;
        }
        public override void SetValue(GetDbaDropDownWeightsRequestBase parent, Utilities.PortLabel value)
        {
parent.Port = value;
        }
        public override Utilities.PortLabel GetValue(GetDbaDropDownWeightsResponseBase parent)
        {
return parent.Port;
        }
        public override void SetValue(GetDbaDropDownWeightsResponseBase parent, Utilities.PortLabel value)
        {
parent.Port = value;
        }
    }
    class GetDbaDropDownWeights_Response_WeightsFieldDescriptor : FieldDescriptor<BoundedList<ushort>, GetDbaDropDownWeightsResponseBase>
    {
        public GetDbaDropDownWeights_Response_WeightsFieldDescriptor() : base("Weights", "Weights", "Drop-down weight for level [N] (one per level, starting at level 1)")
        {
        }
        public override IListFieldInfo GetListInfo()
        {
// The minimum and maximum are both 7, so a weights list must hold exactly seven entries.
return new ListFieldInfo<ushort>(7, 7);
        }
        public override BoundedList<ushort> GetValue(GetDbaDropDownWeightsResponseBase parent)
        {
return parent.Weights;
        }
        public override void SetValue(GetDbaDropDownWeightsResponseBase parent, BoundedList<ushort> value)
        {
parent.Weights = value;
        }
    }
}
