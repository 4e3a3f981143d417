/*
 * Registers the Get Number of Links pair with code 0xE4 and maps it onto the Set Number of Links
 * messages. The converters cross over: a Get request becomes a Set response, and a Get response
 * becomes a Set request.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    class GetNumberOfLinksDescriptor : MessageDescriptor
    {
        public GetNumberOfLinksDescriptor()
            : base(
                  typeof(GetNumberOfLinksRequest),
                  typeof(GetNumberOfLinksResponse),
                  0xE4,
                  "GetNumberOfLinks",
                  "Get Number of Links",
                  "Control maximum number of OLT links",
                  Categories.NetworkParams)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] { new MessageConverter<GetNumberOfLinksRequest, SetNumberOfLinksResponse>("Set Number of Links Response", 229, ToSetResponse) };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Each access builds a new converter array. ToSetRequest below defers to the
                // response's own ToSetRequest method.
                return new IMessageConverter[] { new MessageConverter<GetNumberOfLinksResponse, SetNumberOfLinksRequest>("Set Number of Links Request", 229, ToSetRequest) };
            }
        }

        private static SetNumberOfLinksResponse ToSetResponse(GetNumberOfLinksRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetNumberOfLinksRequest ToSetRequest(GetNumberOfLinksResponse source)
        {
            return source.ToSetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new GetNumberOfLinks_Response_MaxLinksFieldDescriptor(), };
        }

        /// <summary>
        /// The response's MaxLinks is the only field. GetRequestFields and GetIDFields are left to
        /// the base class.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new GetNumberOfLinks_Response_MaxLinksFieldDescriptor(), };
        }
    }
}
