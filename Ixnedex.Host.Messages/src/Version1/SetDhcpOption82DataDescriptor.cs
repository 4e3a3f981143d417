/*
 * Registers the DHCP Option 82 set message with the message framework. It names the request and
 * response types, message ID 0xA0 (160, matching their MessageID), display text and the Layer3
 * category. It also offers two converters, both targeting message 159: one from the set request to
 * the get response and one from the set response to the get request. Its field lists use the get
 * message's field descriptors, since the layouts are shared.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    internal class SetDhcpOption82DataDescriptor : MessageDescriptor
    {
        public SetDhcpOption82DataDescriptor()
            : base(typeof(SetDhcpOption82DataRequest), typeof(SetDhcpOption82DataResponse), 0xA0, "SetDhcpOption82Data", "Set DHCP Option 82 Data", "OLT DHCP Option 82 data", Categories.Layer3) { }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A set request holds the same fields as a get response, so it can be presented as
                // one through the request's own ToGetResponse.
                return new IMessageConverter[] {
                    new MessageConverter<SetDhcpOption82DataRequest, GetDhcpOption82DataResponse>(
                        "Get DHCP Option 82 Data Response", 159,
                        new MessagePartConverter<SetDhcpOption82DataRequest, GetDhcpOption82DataResponse>(
                            ToGetResponse)
                    ) };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<SetDhcpOption82DataResponse, GetDhcpOption82DataRequest>(
                        "Get DHCP Option 82 Data Request", 159,
                        new MessagePartConverter<SetDhcpOption82DataResponse, GetDhcpOption82DataRequest>(
                            ToGetRequest)
                    ) };
            }
        }

        #region Internal Conversion Methods

        /// <summary>
        /// Static adapters that delegate to the message classes, so the conversion logic stays with
        /// the messages.
        /// </summary>
        private static GetDhcpOption82DataResponse ToGetResponse(SetDhcpOption82DataRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetDhcpOption82DataRequest ToGetRequest(SetDhcpOption82DataResponse source)
        {
            return source.ToGetRequest();
        }

        #endregion

        /// <summary>
        /// Every field that appears in either direction: the target, the count byte and the data
        /// bytes.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetDhcpOption82Data_IDField_TargetFieldDescriptor(),
                new GetDhcpOption82Data_Response_DataCountFieldDescriptor(),
                new GetDhcpOption82Data_Response_DataFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new GetDhcpOption82Data_IDField_TargetFieldDescriptor() };
        }

        /// <summary>
        /// The request sends Target, DataCount and Data, in the order Pack writes them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetDhcpOption82Data_IDField_TargetFieldDescriptor(),
                new GetDhcpOption82Data_Response_DataCountFieldDescriptor(),
                new GetDhcpOption82Data_Response_DataFieldDescriptor() };
        }

        /// <summary>
        /// The reply carries only Target, which is also the sole ID field and the one SendResult
        /// compares between request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetDhcpOption82Data_IDField_TargetFieldDescriptor() };
        }
    }
}
