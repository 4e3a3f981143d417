/*
 * Registers the static-bridging delete message with the message framework: its request and
 * response types, message ID 38, display names and category. It offers converters that turn a
 * delete request or response into the matching add message, ID 37, through the message classes'
 * own To methods. It also lists the field descriptors and reuses the add message's Link and
 * TargetMac descriptors, because both messages carry the same layout.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class DeleteOltStaticBridgingEntryDescriptor : MessageDescriptor
    {
        /// <summary>
        /// ID 38 must match the value that both DeleteOltStaticBridgingEntry message classes return
        /// from IMessagePart.MessageID.
        /// </summary>
        public DeleteOltStaticBridgingEntryDescriptor() : base(typeof(DeleteOltStaticBridgingEntryRequest), typeof(DeleteOltStaticBridgingEntryResponse), 38, "DeleteOltStaticBridgingEntry", "Delete OLT Static Bridging Entry", "Manage static bridging entry to a link", Categories.Classification)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A new converter array is built on each read. Its single entry maps a delete
                // request to an add request with ID 37.
                return new IMessageConverter[]
                {
                    new MessageConverter<DeleteOltStaticBridgingEntryRequest, AddOltStaticBridgingEntryRequest>("Add OLT Static Bridging Entry Request", 37, new MessagePartConverter<DeleteOltStaticBridgingEntryRequest, AddOltStaticBridgingEntryRequest>(ToAddRequest))
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<DeleteOltStaticBridgingEntryResponse, AddOltStaticBridgingEntryResponse>("Add OLT Static Bridging Entry Response", 37, new MessagePartConverter<DeleteOltStaticBridgingEntryResponse, AddOltStaticBridgingEntryResponse>(ToAddResponse))
                };
            }
        }

        /// <summary>
        /// Adapts the instance method to the delegate MessagePartConverter takes. The conversion
        /// clones Link and TargetMac.
        /// </summary>
        private static AddOltStaticBridgingEntryRequest ToAddRequest(DeleteOltStaticBridgingEntryRequest source)
        {
            return source.ToAddRequest();
        }

        private static AddOltStaticBridgingEntryResponse ToAddResponse(DeleteOltStaticBridgingEntryResponse source)
        {
            return source.ToAddResponse();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new AddOltStaticBridgingEntry_IDField_LinkFieldDescriptor(),
                new AddOltStaticBridgingEntry_Request_TargetMacFieldDescriptor()
            };
        }

        /// <summary>
        /// Link is the only ID field. It is the field that SendResult requires to be equal in
        /// request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new AddOltStaticBridgingEntry_IDField_LinkFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new AddOltStaticBridgingEntry_IDField_LinkFieldDescriptor(),
                new AddOltStaticBridgingEntry_Request_TargetMacFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response carries only Link, so TargetMac appears among the request fields alone.
            return new IFieldDescriptor[]
            {
                new AddOltStaticBridgingEntry_IDField_LinkFieldDescriptor()
            };
        }
    }
}
