using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Represents a descriptor of the AddOnuStaticBridgingEntry_Obsolete_3_0 Request message
    /// </summary>
    internal class AddOnuStaticBridgingEntryObsolete30Descriptor : MessageDescriptor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AddOnuStaticBridgingEntryObsolete30Descriptor" /> class.
        /// </summary>
        public AddOnuStaticBridgingEntryObsolete30Descriptor()
            : base(
                typeof (AddOnuStaticBridgingEntryObsolete30Request),
                typeof (AddOnuStaticBridgingEntryObsolete30Response),
                0x0032,
                "AddOnuStaticBridgingEntryObsolete30",
                "Add ONU Static Bridging Entry – Obsolete(3.0)",
                "Manage static bridging entry to a link",
                Categories.ClassificationObsolete)
        {
        }

        /// <summary>
        /// Gets the request message converters.
        /// </summary>
        /// <returns>A list of request message converters</returns>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                 // Converts an add into the matching delete message, which has ID 0x0033.
                 return new IMessageConverter[]
                           {

                                new MessageConverter<AddOnuStaticBridgingEntryObsolete30Request, DeleteOnuStaticBridgingEntryObsolete30Request>("Delete ONU Static Bridging Entry – Obsolete(3.0) Request", 0x0033, (MessagePartConverter<AddOnuStaticBridgingEntryObsolete30Request, DeleteOnuStaticBridgingEntryObsolete30Request>)ToDeleteRequest),
                            };
                }
        }

        /// <summary>
        /// Gets response message converters.
        /// </summary>
        /// <returns>A list of response message converters</returns>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                 // The response converter mirrors the request converter.
                 return new IMessageConverter[]
                           {

                                new MessageConverter<AddOnuStaticBridgingEntryObsolete30Response, DeleteOnuStaticBridgingEntryObsolete30Response>("Delete ONU Static Bridging Entry – Obsolete(3.0) Response", 0x0033, (MessagePartConverter<AddOnuStaticBridgingEntryObsolete30Response, DeleteOnuStaticBridgingEntryObsolete30Response>)ToDeleteResponse),
                            };
            }
        }

        /// <summary>
        /// Converts a mesage part to another message part
        /// </summary>
        /// <param name="source">The message part to convert from</param>
        /// <returns>The result of the conversion</returns>
        private static DeleteOnuStaticBridgingEntryObsolete30Request ToDeleteRequest(AddOnuStaticBridgingEntryObsolete30Request source)
        {
            // Hands off to the message so the field copying is kept in one place.
            return source.ToDeleteRequest();
        }


        /// <summary>
        /// Converts a mesage part to another message part
        /// </summary>
        /// <param name="source">The message part to convert from</param>
        /// <returns>The result of the conversion</returns>
        private static DeleteOnuStaticBridgingEntryObsolete30Response ToDeleteResponse(AddOnuStaticBridgingEntryObsolete30Response source)
        {
            return source.ToDeleteResponse();
        }


        /// <summary>
        /// Gets a list of all field descriptors used in the message
        /// </summary>
        /// <returns>A list of all field descriptors used in the message.</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                       {

                           new AddOnuStaticBridgingEntryObsolete30_IDField_LinkFieldDescriptor(),
                           new AddOnuStaticBridgingEntryObsolete30_Request_MacToAddFieldDescriptor(),
                       };
        }

        /// <summary>
        /// Gets a list of all field descriptors used in identifying the message used in the ID lookup
        /// </summary>
        /// <returns>A list of all field descriptors in ID portion of the message.</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Link alone pairs requests with responses; this matches the check made in SendResult.
            return new IFieldDescriptor[]
                       {

                           new AddOnuStaticBridgingEntryObsolete30_IDField_LinkFieldDescriptor()
                       };
        }

        /// <summary>
        /// Gets the request message's fields
        /// </summary>
        /// <returns>A list of request field descriptors</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                       {

                           new AddOnuStaticBridgingEntryObsolete30_IDField_LinkFieldDescriptor(),
                           new AddOnuStaticBridgingEntryObsolete30_Request_MacToAddFieldDescriptor(),
                       };
        }

        /// <summary>
        /// Gets the response message's fields
        /// </summary>
        /// <returns>A list of response field descriptors</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response carries only the Link field.
            return new IFieldDescriptor[]
                       {

                           new AddOnuStaticBridgingEntryObsolete30_IDField_LinkFieldDescriptor(),
                       };
        }
    }
}
