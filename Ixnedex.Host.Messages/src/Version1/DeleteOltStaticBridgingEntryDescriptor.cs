/*
 * Describes the Delete OLT Static Bridging Entry message pair to the message framework. The base
 * constructor registers the request and response types with code 0x26, which equals the MessageID
 * 38 that both classes return, along with the message names and a category. Converters turn a
 * delete request or response into the matching Add message by copying its fields. The field lists
 * reuse the Add field descriptors, which fit because both Delete classes derive from the Add base
 * classes.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    class DeleteOltStaticBridgingEntryDescriptor : MessageDescriptor
    {
        public DeleteOltStaticBridgingEntryDescriptor()
            : base(
                  typeof(DeleteOltStaticBridgingEntryRequest),
                  typeof(DeleteOltStaticBridgingEntryResponse),
                  0x26,
                  "DeleteOltStaticBridgingEntry",
                  "Delete OLT Static Bridging Entry",
                  "Manage static bridging entry to a link",
                  Categories.Classification)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each access builds a new array. The converter calls ToAddRequest, which clones
                // Link and TargetMac into a new Add request.
                return new IMessageConverter[] { new MessageConverter<DeleteOltStaticBridgingEntryRequest, AddOltStaticBridgingEntryRequest>("Add OLT Static Bridging Entry Request", 37, ToAddRequest) };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { new MessageConverter<DeleteOltStaticBridgingEntryResponse, AddOltStaticBridgingEntryResponse>("Add OLT Static Bridging Entry Response", 37, ToAddResponse) };
            }
        }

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
            return new IFieldDescriptor[] { new AddOltStaticBridgingEntry_IDField_LinkFieldDescriptor(), new AddOltStaticBridgingEntry_Request_TargetMacFieldDescriptor(), };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Link is the only ID field. A successful send throws IDFieldMismatchException when
            // the response Link differs from the request's Link.
            return new IFieldDescriptor[] { new AddOltStaticBridgingEntry_IDField_LinkFieldDescriptor(), };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new AddOltStaticBridgingEntry_IDField_LinkFieldDescriptor(), new AddOltStaticBridgingEntry_Request_TargetMacFieldDescriptor(), };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response carries only Link, so TargetMac is not listed here.
            return new IFieldDescriptor[] { new AddOltStaticBridgingEntry_IDField_LinkFieldDescriptor(), };
        }
    }
}
