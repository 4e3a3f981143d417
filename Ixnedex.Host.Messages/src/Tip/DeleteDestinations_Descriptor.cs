/*
 * Registers the metadata for the destination-deletion message. The descriptor binds
 * DeleteDestinationsRequest and DeleteDestinationsResponse to their message ID, name, display
 * name, description and category. It exposes the Dests list as its only field, on the request side
 * only, since the response carries no data.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    class DeleteDestinationsDescriptor :
        MessageDescriptor
    {
        public DeleteDestinationsDescriptor()
            : base(typeof(DeleteDestinationsRequest), typeof(DeleteDestinationsResponse), (UInt16)MessageType.Message_DeleteDestinations,
            "DeleteDestinations", "Delete Destinations", "Delete destinations from the OLT", Categories.Domain)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // No converters are supplied in either direction; each access returns a new empty
            // array.
            get { return new IMessageConverter[] { }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new DeleteDestinations_Request_DestsFieldDescriptor(),

            };
        }

        /// <summary>
        /// Dests is listed as a request field, but no ID or response fields are overridden here, so
        /// no field is matched between request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new DeleteDestinations_Request_DestsFieldDescriptor(),

            };
        }
    }

    class DeleteDestinations_Request_DestsFieldDescriptor :
        FieldDescriptor<BoundedList<UInt16>, DeleteDestinationsRequest>
    {
        public DeleteDestinations_Request_DestsFieldDescriptor() :
            base("Dests",
                 "Dests",
                 "Destination IDs")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<UInt16>();
        }


        public override BoundedList<UInt16> GetValue(DeleteDestinationsRequest parent)
        {
            return parent.Dests;
        }

        /// <summary>
        /// Goes through the Dests setter, so a null list throws, as does one whose MinimumEntries
        /// or MaximumEntries differ from the current list.
        /// </summary>
        public override void SetValue(DeleteDestinationsRequest parent, BoundedList<UInt16> value)
        {
            parent.Dests = value;
        }
    }

}
