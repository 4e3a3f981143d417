/*
 * Describes the add-static-bridging-entry message to the message framework: its request and
 * response types, ID 37, names and category. It also supplies per-field descriptors that read and
 * write fields on the request and response base classes. Link is the ID field, shared by request
 * and response, while TargetMac belongs to the request alone. Converters let an add request or
 * response become the matching delete message, given 38, by forwarding to the ToDelete methods on
 * the message classes.
 */
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    class AddOltStaticBridgingEntryDescriptor : MessageDescriptor
    {
        public AddOltStaticBridgingEntryDescriptor()
            : base(
                typeof(AddOltStaticBridgingEntryRequest),
                typeof(AddOltStaticBridgingEntryResponse),
                37,
                "AddOltStaticBridgingEntry",
                "Add OLT Static Bridging Entry",
                "Manage static bridging entry to a link",
                Categories.Classification)
        {
        }

        /// <summary>
        /// The iterator yields one converter each time it is enumerated, building a new converter
        /// object on every enumeration.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                yield return new MessageConverter<AddOltStaticBridgingEntryRequest, DeleteOltStaticBridgingEntryRequest>(
                    "Delete OLT Static Bridging Entry Request",
                    38,
                    ToDeleteRequest);
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                yield return new MessageConverter<AddOltStaticBridgingEntryResponse, DeleteOltStaticBridgingEntryResponse>(
                    "Delete OLT Static Bridging Entry Response",
                    38,
                    ToDeleteResponse);
            }
        }

        /// <summary>
        /// Static adapters let the converter take a method group. Each one forwards to the instance
        /// method that clones the fields.
        /// </summary>
        private static DeleteOltStaticBridgingEntryRequest ToDeleteRequest(AddOltStaticBridgingEntryRequest source)
        {
            return source.ToDeleteRequest();
        }

        private static DeleteOltStaticBridgingEntryResponse ToDeleteResponse(AddOltStaticBridgingEntryResponse source)
        {
            return source.ToDeleteResponse();
        }

        /// <summary>
        /// Each call creates new descriptor instances. Link appears in every list because it is the
        /// ID field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new AddOltStaticBridgingEntry_IDField_LinkFieldDescriptor();
            yield return new AddOltStaticBridgingEntry_Request_TargetMacFieldDescriptor();
        }

        /// <summary>
        /// Only Link identifies the entry; it is also the field SendResult checks between request
        /// and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new AddOltStaticBridgingEntry_IDField_LinkFieldDescriptor();
        }

        /// <summary>
        /// The request lists the ID field first, then TargetMac.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new AddOltStaticBridgingEntry_IDField_LinkFieldDescriptor();
            yield return new AddOltStaticBridgingEntry_Request_TargetMacFieldDescriptor();
        }

        /// <summary>
        /// The response carries only the ID field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new AddOltStaticBridgingEntry_IDField_LinkFieldDescriptor();
        }
    }

    /// <summary>
    /// The three type arguments let one descriptor serve both the request base and the response
    /// base, which is why it has two GetValue/SetValue pairs.
    /// </summary>
    class AddOltStaticBridgingEntry_IDField_LinkFieldDescriptor : FieldDescriptor<MacAddress, AddOltStaticBridgingEntryRequestBase, AddOltStaticBridgingEntryResponseBase>
    {
        public AddOltStaticBridgingEntry_IDField_LinkFieldDescriptor()
            : base(
                "Link",
                "Link",
                "Link to add bridging entry to")
        {
        }

        public override MacAddress GetValue(AddOltStaticBridgingEntryRequestBase parent)
        {
            return parent.Link;
        }

        public override void SetValue(AddOltStaticBridgingEntryRequestBase parent, MacAddress value)
        {
            parent.Link = value;
        }

        public override MacAddress GetValue(AddOltStaticBridgingEntryResponseBase parent)
        {
            return parent.Link;
        }

        public override void SetValue(AddOltStaticBridgingEntryResponseBase parent, MacAddress value)
        {
            parent.Link = value;
        }
    }

    /// <summary>
    /// Request-only field, so only the request-base overloads exist.
    /// </summary>
    class AddOltStaticBridgingEntry_Request_TargetMacFieldDescriptor : FieldDescriptor<MacAddress, AddOltStaticBridgingEntryRequestBase>
    {
        public AddOltStaticBridgingEntry_Request_TargetMacFieldDescriptor()
            : base(
                "TargetMac",
                "Target MAC",
                "Static bridigng to add/delete")
        {
        }

        public override MacAddress GetValue(AddOltStaticBridgingEntryRequestBase parent)
        {
            return parent.TargetMac;
        }

        public override void SetValue(AddOltStaticBridgingEntryRequestBase parent, MacAddress value)
        {
            parent.TargetMac = value;
        }
    }
}
