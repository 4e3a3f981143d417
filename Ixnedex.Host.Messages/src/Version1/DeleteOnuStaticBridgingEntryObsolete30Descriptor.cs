/*
 * Describes the obsolete Delete ONU Static Bridging Entry message to the message framework. It
 * pairs the request and response types under message ID 51 and offers converters that turn either
 * one into its Add counterpart, ID 50. It also lists which fields belong to the request, to the
 * response and to the ID check. The field descriptors are the ones named for the Add message,
 * since both Delete types inherit their fields from the Add base classes.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    internal class DeleteOnuStaticBridgingEntryObsolete30Descriptor : MessageDescriptor
    {
        public DeleteOnuStaticBridgingEntryObsolete30Descriptor()
            : base(typeof(DeleteOnuStaticBridgingEntryObsolete30Request), typeof(DeleteOnuStaticBridgingEntryObsolete30Response), 51, "DeleteOnuStaticBridgingEntryObsolete30", "Delete ONU Static Bridging Entry – Obsolete(3.0)", "Manage static bridging entry to a link", Categories.ClassificationObsolete)
        {
        }

        /// <summary>
        /// Each call builds a new array holding one converter, which clones Link and MacToAdd into
        /// a new Add request so that the two messages share no field objects.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                { 
                    new MessageConverter<DeleteOnuStaticBridgingEntryObsolete30Request, AddOnuStaticBridgingEntryObsolete30Request>("Add ONU Static Bridging Entry – Obsolete(3.0) Request", 50, ToAddRequest)
                };
            }
        }
        private static AddOnuStaticBridgingEntryObsolete30Request ToAddRequest(DeleteOnuStaticBridgingEntryObsolete30Request source)
        {
            return source.ToAddRequest();
        }

        /// <summary>
        /// Follows the same pattern as the request side, but the response has only Link, so only
        /// Link is cloned.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                { 
                    new MessageConverter<DeleteOnuStaticBridgingEntryObsolete30Response, AddOnuStaticBridgingEntryObsolete30Response>("Add ONU Static Bridging Entry – Obsolete(3.0) Response", 50, ToAddResponse)
                };
            }
        }
        private static AddOnuStaticBridgingEntryObsolete30Response ToAddResponse(DeleteOnuStaticBridgingEntryObsolete30Response source)
        {
            return source.ToAddResponse();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            { 
                new AddOnuStaticBridgingEntryObsolete30_IDField_LinkFieldDescriptor(),
                new AddOnuStaticBridgingEntryObsolete30_Request_MacToAddFieldDescriptor()
            };
        }

        /// <summary>
        /// Link is the only ID field; SendResult throws IDFieldMismatchException when a successful
        /// reply carries a Link that differs from the request's.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            { 
                new AddOnuStaticBridgingEntryObsolete30_IDField_LinkFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            { 
                new AddOnuStaticBridgingEntryObsolete30_IDField_LinkFieldDescriptor(),
                new AddOnuStaticBridgingEntryObsolete30_Request_MacToAddFieldDescriptor()
            };
        }

        /// <summary>
        /// Lists only Link, matching the 10 bytes the response base packs, while the request packs
        /// 16: 10 for Link and 6 for MacToAdd.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            { 
                new AddOnuStaticBridgingEntryObsolete30_IDField_LinkFieldDescriptor()
            };
        }
    }
}
