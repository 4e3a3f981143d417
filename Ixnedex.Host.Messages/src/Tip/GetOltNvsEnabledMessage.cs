/*
 * Describes message 301, Get OLT NVS Enabled, to the framework. The response exposes a boolean
 * Current field, and the field lists also include an AfterNextBoot descriptor. Converters map a
 * Get request to a Set OLT NVS Enabled response, and a Get response to a Set OLT NVS Enabled
 * request, both message 302; the conversions go through ToSetResponse and ToSetRequest on the
 * message parts.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    class GetOltNvsEnabledDescriptor : MessageDescriptor
    {
        public GetOltNvsEnabledDescriptor()
            : base(typeof(GetOltNvsEnabledRequest), typeof(GetOltNvsEnabledResponse), 301,
              "GetOltNvsEnabled", "Get OLT NVS Enabled", "Sets whether or not NVS is enabled for the OLT", Categories.OltManagement)
        {
        }

        /// <summary>
        /// A Get request is offered as a Set response (message 302), built by the request's
        /// ToSetResponse.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
					new MessageConverter<GetOltNvsEnabledRequest, SetOltNvsEnabledResponse>("Set OLT NVS Enabled Response", 302, new MessagePartConverter<GetOltNvsEnabledRequest, SetOltNvsEnabledResponse>(ToSetResponse))};
            }
        }

        /// <summary>
        /// A Get response is offered as a Set request, so a value that was read can be sent back as
        /// a write.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
					new MessageConverter<GetOltNvsEnabledResponse, SetOltNvsEnabledRequest>("Set OLT NVS Enabled Request", 302, new MessagePartConverter<GetOltNvsEnabledResponse, SetOltNvsEnabledRequest>(ToSetRequest))};
            }
        }

        /// <summary>
        /// These static wrappers give the converter delegates a method to bind to.
        /// </summary>
        static SetOltNvsEnabledResponse ToSetResponse(GetOltNvsEnabledRequest source)
        {
            return source.ToSetResponse();
        }

        static SetOltNvsEnabledRequest ToSetRequest(GetOltNvsEnabledResponse source)
        {
            return source.ToSetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
				new GetOltNvsEnabled_Response_CurrentFieldDescriptor(),
				new SetOltNvsEnabled_Request_AfterNextBootFieldDescriptor()};
        }

        /// <summary>
        /// Lists AfterNextBoot before Current, the reverse of the order in GetAllFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
				new SetOltNvsEnabled_Request_AfterNextBootFieldDescriptor(), new GetOltNvsEnabled_Response_CurrentFieldDescriptor()};
        }
    }

    /// <summary>
    /// Reads and writes the boolean Current value on a GetOltNvsEnabledResponse.
    /// </summary>
    class GetOltNvsEnabled_Response_CurrentFieldDescriptor : FieldDescriptor<bool, GetOltNvsEnabledResponse>
    {
        public GetOltNvsEnabled_Response_CurrentFieldDescriptor()
            : base("Current", "Current", "Current OLT NVS enabled status")
        {
        }

        public override bool GetValue(GetOltNvsEnabledResponse parent)
        {
            return parent.Current;
        }

        public override void SetValue(GetOltNvsEnabledResponse parent, bool value)
        {
            parent.Current = value;
        }
    }
}
