/*
 * Registers the delete-allowed-link message with the message framework, giving its request and
 * response types, TIP message id, names, help text, category and fields, and lists converters into
 * other allowed-link messages. Each converter pairs a Delete part with a part of the same shape. A
 * request (port plus MAC list) becomes a get-links response or an add-link request, and a response
 * (port only) becomes a get-links request or an add-link response. The private static helpers only
 * forward to the To... methods on the message classes, which copy cloned fields.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{

    internal class DeleteAllowedLinkDescriptor : MessageDescriptor
    {

        public DeleteAllowedLinkDescriptor()
            : base(typeof(DeleteAllowedLinkRequest), typeof(DeleteAllowedLinkResponse), (ushort)TipMessageIds.DeleteAllowedLinks, "DeleteAllowedLink", "Delete Allowed Link", "Manage OLT allowed links list", Categories.Telbezo)
        {
        }

        /// <summary>
        /// A new converter array is built on every read of the property. Each converter is tagged
        /// with the target message's id and display name and delegates to one of the helpers below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                    {
                        new MessageConverter<DeleteAllowedLinkRequest, GetAllowedLinksResponse>("Get Allowed Links Response", (ushort)TipMessageIds.GetAllowedLinks, ToGetResponse),
                        new MessageConverter<DeleteAllowedLinkRequest, AddAllowedLinkRequest>("Add Allowed Link Request", (ushort)TipMessageIds.AddAllowedLink, ToAddRequest)
                    };
            }
        }

        /// <summary>
        /// Mirrors the request converters, but starts from the port-only response shape.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                    {
                        new MessageConverter<DeleteAllowedLinkResponse, GetAllowedLinksRequest>("Get Allowed Links Request", (ushort)TipMessageIds.GetAllowedLinks, ToGetRequest),
                        new MessageConverter<DeleteAllowedLinkResponse, AddAllowedLinkResponse>("Add Allowed Link Response", (ushort)TipMessageIds.AddAllowedLink, ToAddResponse)
                    };
            }
        }

        private static GetAllowedLinksResponse ToGetResponse(DeleteAllowedLinkRequest source)
        {
            return source.ToGetResponse();
        }
            
        private static AddAllowedLinkRequest ToAddRequest(DeleteAllowedLinkRequest source)
        {
            return source.ToAddRequest();
        }

        private static GetAllowedLinksRequest ToGetRequest(DeleteAllowedLinkResponse source)
        {
            return source.ToGetRequest();
        }

        private static AddAllowedLinkResponse ToAddResponse(DeleteAllowedLinkResponse source)
        {
            return source.ToAddResponse();
        }

        /// <summary>
        /// The request fields are the port and the MAC list. The port alone is the ID field and the
        /// only response field, which matches the port-only response type.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetAllowedLinks_IDField_EponPortFieldDescriptor(),
                new GetAllowedLinks_Response_LinkMacsFieldDescriptor()
                };
        }

        /// <summary>
        /// The port is the ID field because the response echoes it back, and the request's
        /// SendResult checks that the two match.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetAllowedLinks_IDField_EponPortFieldDescriptor()
                };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetAllowedLinks_IDField_EponPortFieldDescriptor(),
                new GetAllowedLinks_Response_LinkMacsFieldDescriptor()
                };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetAllowedLinks_IDField_EponPortFieldDescriptor()
                };
        }
    }
}
