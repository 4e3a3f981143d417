/*
 * Registers message 0x0120 with the framework: its request and response types, display names,
 * category, conversions to the matching set message 0x0121, and the field descriptors for each
 * direction. The request converter turns a get request into a set response, and the response
 * converter turns a get response into a set request, both through methods on the message classes.
 * Purpose is the ID field used in both directions, while State appears only on the response.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetOltGpioStateDescriptor : MessageDescriptor
    {
        public GetOltGpioStateDescriptor()
            : base(typeof(GetOltGpioStateRequest), typeof(GetOltGpioStateResponse), 0x0120, "GetOltGpioState", "Get OLT GPIO State", "OLT GPIO state", Categories.OltLowLevel)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A get request holds only Purpose, so the set response built from it carries
                // Purpose alone.
                yield return new MessageConverter<GetOltGpioStateRequest, SetOltGpioStateResponse>("Set OLT GPIO State Response", 0x0121, new MessagePartConverter<GetOltGpioStateRequest, SetOltGpioStateResponse>(ToSetResponse));
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A get response carries both Purpose and State, so the set request built from it
                // writes the read state back unchanged.
                yield return new MessageConverter<GetOltGpioStateResponse, SetOltGpioStateRequest>("Set OLT GPIO State Request", 0x0121, new MessagePartConverter<GetOltGpioStateResponse, SetOltGpioStateRequest>(ToSetRequest));
            }
        }

        private static SetOltGpioStateResponse ToSetResponse(GetOltGpioStateRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetOltGpioStateRequest ToSetRequest(GetOltGpioStateResponse source)
        {
            return source.ToSetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new GetOltGpioState_IDField_PurposeFieldDescriptor();
            yield return new GetOltGpioState_Response_StateFieldDescriptor();
        }
        /// <summary>
        /// Purpose is the only ID field, matching the one echo check in
        /// GetOltGpioStateRequest.SendResult.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() { yield return new GetOltGpioState_IDField_PurposeFieldDescriptor(); }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new GetOltGpioState_IDField_PurposeFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new GetOltGpioState_IDField_PurposeFieldDescriptor();
            yield return new GetOltGpioState_Response_StateFieldDescriptor();
        }
    }

    /// <summary>
    /// Reads and writes Purpose on either base class, so one descriptor serves both request and
    /// response.
    /// </summary>
    internal class GetOltGpioState_IDField_PurposeFieldDescriptor : FieldDescriptor<OltGpioPurpose, GetOltGpioStateRequestBase, GetOltGpioStateResponseBase>
    {
        public GetOltGpioState_IDField_PurposeFieldDescriptor()
            : base("Purpose", "Purpose", "Gpio Purpose")
        {
        }

        public override OltGpioPurpose GetValue(GetOltGpioStateRequestBase parent) { return parent.Purpose; }
        public override void SetValue(GetOltGpioStateRequestBase parent, OltGpioPurpose value) { parent.Purpose = value; }

        public override OltGpioPurpose GetValue(GetOltGpioStateResponseBase parent) { return parent.Purpose; }
        public override void SetValue(GetOltGpioStateResponseBase parent, OltGpioPurpose value) { parent.Purpose = value; }
    }

    /// <summary>
    /// Bound only to the response base class, because the request carries no state.
    /// </summary>
    internal class GetOltGpioState_Response_StateFieldDescriptor : FieldDescriptor<bool, GetOltGpioStateResponseBase>
    {
        public GetOltGpioState_Response_StateFieldDescriptor()
            : base("State", "State", "GPIO state")
        {
        }

        public override bool GetValue(GetOltGpioStateResponseBase parent) { return parent.State; }
        public override void SetValue(GetOltGpioStateResponseBase parent, bool value) { parent.State = value; }
    }
}
