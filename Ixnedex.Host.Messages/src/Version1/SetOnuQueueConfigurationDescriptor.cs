/*
 * Describes the Set ONU Queue Configuration message pair (ID 0x58) to the framework and maps it
 * onto the Get ONU Queue Configuration parts. Through this mapping a Set request can be shown as a
 * Get response and a Set response as a Get request. The field lists reuse the Get message's
 * descriptors: OnuMac is the identifying field, and uplinks, downstream ports and flooding queue
 * sizes each appear as a count field followed by its list field. The response side lists only
 * OnuMac.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Version1
{
    partial class SetOnuQueueConfigurationDescriptor : MessageDescriptor
    {

        /// <summary>
        /// The category OnuManagement and the short description pass straight to the base
        /// MessageDescriptor constructor along with the two types and ID.
        /// </summary>
        public SetOnuQueueConfigurationDescriptor()
            : base(typeof(SetOnuQueueConfigurationRequest), typeof(SetOnuQueueConfigurationResponse),
            (ushort)0x58, "SetOnuQueueConfiguration", "Set ONU Queue Configuration",
            "Manages ONU queue configuration", Categories.OnuManagement)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The conversion itself is done by the source request's own ToGetResponse; the
                // descriptor only adds the target name and 0x57.
                return new IMessageConverter[]{
                    new MessageConverter<SetOnuQueueConfigurationRequest, GetOnuQueueConfigurationResponse>("Get ONU Queue Configuration Response", 0x57,
                        new MessagePartConverter<SetOnuQueueConfigurationRequest, GetOnuQueueConfigurationResponse>(ToGetResponse))};
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // This is the same pattern in reverse: a Set response becomes a Get request
                // through its ToGetRequest.
                return new IMessageConverter[]{
                    new MessageConverter<SetOnuQueueConfigurationResponse, GetOnuQueueConfigurationRequest>("Get ONU Queue Configuration Request", 0x57,
                        new MessagePartConverter<SetOnuQueueConfigurationResponse, GetOnuQueueConfigurationRequest>(ToGetRequest))};
            }
        }

        private static GetOnuQueueConfigurationResponse ToGetResponse(SetOnuQueueConfigurationRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOnuQueueConfigurationRequest ToGetRequest(SetOnuQueueConfigurationResponse source)
        {
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // There are seven descriptors in all, and GetRequestFields returns the same seven in
            // the same order, so a change to one list needs the same change in the other.
            return new IFieldDescriptor[]{
                new GetOnuQueueConfiguration_IDField_OnuMacFieldDescriptor(),
                new GetOnuQueueConfiguration_Response_UpLinksCountFieldDescriptor(),
                new GetOnuQueueConfiguration_Response_UpLinksFieldDescriptor(),
                new GetOnuQueueConfiguration_Response_DnPortsCountFieldDescriptor(),
                new GetOnuQueueConfiguration_Response_DnPortsFieldDescriptor(),
                new GetOnuQueueConfiguration_Response_FloodingQueueSizesCountFieldDescriptor(),
                new GetOnuQueueConfiguration_Response_FloodingQueueSizesFieldDescriptor()};
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{
                new GetOnuQueueConfiguration_IDField_OnuMacFieldDescriptor()};
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{
                new GetOnuQueueConfiguration_IDField_OnuMacFieldDescriptor(),
                new GetOnuQueueConfiguration_Response_UpLinksCountFieldDescriptor(),
                new GetOnuQueueConfiguration_Response_UpLinksFieldDescriptor(),
                new GetOnuQueueConfiguration_Response_DnPortsCountFieldDescriptor(),
                new GetOnuQueueConfiguration_Response_DnPortsFieldDescriptor(),
                new GetOnuQueueConfiguration_Response_FloodingQueueSizesCountFieldDescriptor(),
                new GetOnuQueueConfiguration_Response_FloodingQueueSizesFieldDescriptor()};
        }

        /// <summary>
        /// The response is described by the ID field alone, matching what GetIDFields returns.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{
                new GetOnuQueueConfiguration_IDField_OnuMacFieldDescriptor()};
        }

    }
}
