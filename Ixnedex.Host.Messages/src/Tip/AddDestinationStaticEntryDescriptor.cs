using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region Message Descriptor

    /// <summary>
    ///     Defines the metadata of the AddDestinationStaticEntry message
    /// </summary>
    internal class AddDestinationStaticEntryDescriptor : MessageDescriptor
    {
        /// <summary>
        ///     Creates an instance of the AddDestinationStaticEntry message metadata.
        /// </summary>
        public AddDestinationStaticEntryDescriptor()
            : base(typeof (AddDestinationStaticEntryRequest), // Request Type
                   typeof (AddDestinationStaticEntryResponse), // Response Type
                   0x01D3, // Message ID
                   "AddDestinationStaticEntry", // Name
                   "Add Destination Static Entry", // Display Name
                   "Add/delete static entries per destination", // Description
                   Categories.Classification) // Category
        {
        }

        #region MessageDescriptor Implementation

        /// <summary>
        ///     Gets an enumerable of message converters, each of which converts this request to some other request type.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The converter is registered under 0x01D4, the delete message ID, and uses
                // ToDeleteRequest to copy DestID and Mac into the delete request.
                return new IMessageConverter[]
                       {
                           new MessageConverter<AddDestinationStaticEntryRequest, DeleteDestinationStaticEntryRequest>
                               (

                               "Delete Destination Static Entry Request", 0x01D4, ToDeleteRequest),

                       };
            }
        }

        /// <summary>
        ///     Gets an enumerable of message converters, each of which converts this response to some other response type.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The response converter copies DestID only, since the response has no other
                // field.
                return new IMessageConverter[]
                       {
                           new MessageConverter<AddDestinationStaticEntryResponse, DeleteDestinationStaticEntryResponse>
                               (

                               "Delete Destination Static Entry Response", 0x01D4, ToDeleteResponse),

                       };
            }
        }

        /// <summary>
        ///     Performs a copy of this request to a delete request.
        /// </summary>
        private static DeleteDestinationStaticEntryRequest ToDeleteRequest(
            AddDestinationStaticEntryRequest source)
        {
            return source.ToDeleteRequest();
        }

        /// <summary>
        ///     Performs a copy of this response to a delete response.
        /// </summary>
        private static DeleteDestinationStaticEntryResponse ToDeleteResponse(
            AddDestinationStaticEntryResponse source)
        {
            return source.ToDeleteResponse();
        }

        /// <summary>
        ///     Gets an enumerable of all the field descriptors in this message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The field order matches the order used when packing the request: DestID first, then
            // Mac.
            return new IFieldDescriptor[]
                   {
                       new AddDestinationStaticEntry_IDField_DestIDFieldDescriptor(),
                       new AddDestinationStaticEntry_Request_MacFieldDescriptor(),
                   };
        }

        /// <summary>
        ///     Gets an enumerable of just the ID Fields
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // DestID is the one field that must match between request and response, and SendResult
            // checks it.
            return new IFieldDescriptor[]
                   {
                       new AddDestinationStaticEntry_IDField_DestIDFieldDescriptor(),
                   };
        }

        /// <summary>
        ///     Gets an enumerable of just the request fields
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                   {
                       new AddDestinationStaticEntry_IDField_DestIDFieldDescriptor(),
                       new AddDestinationStaticEntry_Request_MacFieldDescriptor(),
                   };
        }

        /// <summary>
        ///     Gets an enumerable of just the response fields
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response holds only the ID field, so the reply is just DestID.
            return new IFieldDescriptor[]
                   {
                       new AddDestinationStaticEntry_IDField_DestIDFieldDescriptor(),
                   };
        }

        #endregion
    }

    #endregion
       
    #region Field Descriptors Classes

    /// <summary>
    ///     Defines the metadata of the DestID field
    /// </summary>
    internal class AddDestinationStaticEntry_IDField_DestIDFieldDescriptor :
        FieldDescriptor<UInt16, AddDestinationStaticEntryRequestBase, AddDestinationStaticEntryResponseBase>
    {
        /// <summary>
        ///     Creates an instance of the DestID field metadata.
        /// </summary>
        public AddDestinationStaticEntry_IDField_DestIDFieldDescriptor()
            : base("DestID", "Dest I D", "Target destination ID")
        {
        }

        #region Request Field Methods

        /// <summary>
        ///     Gets the DestID field from the specified parent.
        /// </summary>
        public override UInt16 GetValue(AddDestinationStaticEntryRequestBase parent)
        {
            // The same descriptor serves request and response, because DestID exists on both.
            return parent.DestID;
        }

        /// <summary>
        ///     Sets the DestID field on the specified parent to the specified value.
        /// </summary>
        public override void SetValue(AddDestinationStaticEntryRequestBase parent, UInt16 value)
        {
            parent.DestID = value;
        }

        #endregion

        #region Response Field Methods

        /// <summary>
        ///     Gets the DestID field from the specified parent.
        /// </summary>
        public override UInt16 GetValue(AddDestinationStaticEntryResponseBase parent)
        {
            return parent.DestID;
        }

        /// <summary>
        ///     Sets the DestID field on the specified parent to the specified value.
        /// </summary>
        public override void SetValue(AddDestinationStaticEntryResponseBase parent, UInt16 value)
        {
            parent.DestID = value;
        }

        #endregion
    }

    /// <summary>
    ///     Defines the metadata of the Mac field on the AddDestinationStaticEntry message
    /// </summary>
    internal class AddDestinationStaticEntry_Request_MacFieldDescriptor :
        FieldDescriptor<MacAddress, AddDestinationStaticEntryRequestBase>
    {
        /// <summary>
        ///     Creates an instance of the Mac field metadata.
        /// </summary>
        public AddDestinationStaticEntry_Request_MacFieldDescriptor()
            : base("Mac", "MAC", "Learned MAC address")
        {
        }

        #region Request Field Methods

        /// <summary>
        ///     Gets the Mac field from the specified parent.
        /// </summary>
        public override MacAddress GetValue(AddDestinationStaticEntryRequestBase parent)
        {
            return parent.Mac;
        }

        /// <summary>
        ///     Sets the Mac field on the specified parent to the specified value.
        /// </summary>
        public override void SetValue(AddDestinationStaticEntryRequestBase parent, MacAddress value)
        {
            parent.Mac = value;
        }

        #endregion
    }

    #endregion
}
