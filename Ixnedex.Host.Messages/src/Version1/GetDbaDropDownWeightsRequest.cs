/*
 * Describes message 0x84 to the message framework: the request and response types, converters that
 * turn a get request into a set response and a get response into a set request (both 0x85), and
 * one field descriptor for the Weights list of seven UInt16 values.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
    internal class GetDbaDropDownWeightsDescriptor : MessageDescriptor
    {
        public GetDbaDropDownWeightsDescriptor()
            : base(typeof(GetDbaDropDownWeightsRequest), typeof(GetDbaDropDownWeightsResponse), 0x84, "GetDbaDropDownWeights", "Get DBA Drop-down Weights", "Manage DBA drop-down weights", Categories.SlaControl)
        {
        }
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                   new MessageConverter<Version1.GetDbaDropDownWeightsRequest, Version1.SetDbaDropDownWeightsResponse>("Set DBA Drop-down Weights Response", 0x85, delegate(Version1.GetDbaDropDownWeightsRequest source) { return source.ToSetResponse(); }),
                };
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // ToSetRequest clones the weights into a new set request, so editing the converted
                // request leaves the source response unchanged.
                return new IMessageConverter[]
                {
                   new MessageConverter<Version1.GetDbaDropDownWeightsResponse, Version1.SetDbaDropDownWeightsRequest>("Set DBA Drop-down Weights Request", 0x85, delegate(Version1.GetDbaDropDownWeightsResponse source) { return source.ToSetRequest(); }),
                };
            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetDbaDropDownWeights_Response_WeightsFieldDescriptor(),
             };
        }
        /// <summary>
        /// Weights is listed only as a response field; no request fields are declared for this
        /// message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetDbaDropDownWeights_Response_WeightsFieldDescriptor(),
             };
        }
    }
    /// <summary>
    /// Typed on GetDbaDropDownWeightsResponseBase, so the same descriptor reads and writes Weights
    /// on the response or any other subclass of that base.
    /// </summary>
    internal class GetDbaDropDownWeights_Response_WeightsFieldDescriptor : FieldDescriptor<BoundedList<UInt16>, Version1.GetDbaDropDownWeightsResponseBase>
    {
        public GetDbaDropDownWeights_Response_WeightsFieldDescriptor()
            : base("Weights", "Weights", "Drop-down weight for level [N] (one per level, starting at level 1)")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Minimum and maximum of 7 match the BoundedList(7, 7) built by the response base;
            // seven entries of two bytes give its 14 packed bytes.
            return new ListFieldInfo<UInt16>(7, 7, null, null);
        }
        public override BoundedList<UInt16> GetValue(GetDbaDropDownWeightsResponseBase parent) { return parent.Weights; }
        /// <summary>
        /// Goes through the Weights setter, which throws on null or on bounds other than 7 and 7.
        /// </summary>
        public override void SetValue(GetDbaDropDownWeightsResponseBase parent, BoundedList<UInt16> value) { parent.Weights = value; }
    }
}
