/*
 * Registers the metadata for message 0xE5: its request and response types, names, description and
 * category. Its converters turn a SetNumberOfLinksRequest into a GetNumberOfLinksResponse and a
 * SetNumberOfLinksResponse into a GetNumberOfLinksRequest. Each conversion goes through a static
 * helper that calls the source's own conversion method.
 */
using System.Collections.Generic;
using Ixnedex.Host.Messages.Version1.GetNumberOfLinks;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Version1
{
    class SetNumberOfLinksDescriptor : MessageDescriptor
    {
        public SetNumberOfLinksDescriptor()
            : base(typeof(SetNumberOfLinksRequest), typeof(SetNumberOfLinksResponse), 0xE5, "SetNumberOfLinks", "Set Number of Links", "Control maximum number of OLT links", Categories.NetworkParams)
        {
        }
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each converter is labeled with the target message's display name and ID; a new
                // array is built on every read of the property.
                return new IMessageConverter[]
                       {
                           new MessageConverter<SetNumberOfLinksRequest, GetNumberOfLinksResponse>("Get Number of Links Response", GetNumberOfLinksResponse.ID, ToGetResponse),
                       };
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                       {
                           new MessageConverter<SetNumberOfLinksResponse, GetNumberOfLinksRequest>("Get Number of Links Request", GetNumberOfLinksRequest.ID, ToGetRequest),
                       };
            }
        }
        private static GetNumberOfLinksResponse ToGetResponse(SetNumberOfLinksRequest source)
        {
            return source.ToGetResponse();
        }
        private static GetNumberOfLinksRequest ToGetRequest(SetNumberOfLinksResponse source)
        {
            return source.ToGetRequest();
        }
        /// <summary>
        /// The set request reuses the get response's MaxLinks field descriptor, since it inherits
        /// that single field from the get response base; it is also the only request field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                   {
                       new GetNumberOfLinks_Response_MaxLinksFieldDescriptor(),
                   };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                   {
                       new GetNumberOfLinks_Response_MaxLinksFieldDescriptor(),
                   };
        }
    }
}
