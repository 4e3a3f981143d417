/*
 * Describes message 488, AddIpv6Bindings, and links its request and response types to message 487,
 * Get All IPv6 Bindings. The request converter turns an add request into a get response. The
 * response converter turns an add response into a get request. Both field lists expose the
 * bindings count and the bindings list that the add request inherits from
 * GetAllIpv6BindingsResponseBase.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    class AddIpv6BindingsDescriptor : MessageDescriptor
    {
        public AddIpv6BindingsDescriptor()
            : base(typeof(AddIpv6BindingsRequest), typeof(AddIpv6BindingsResponse), 
          488, "AddIpv6Bindings", "Add IPv6 Bindings", "Retrieve all OLT IPv6 bindings or add IPv6 bindings", Categories.Layer3)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // An add request inherits the same bindings body as a get-all response, so
                // ToGetResponse can build the response by cloning the request's Bindings list.
                return new IMessageConverter[] { 
                    new MessageConverter<AddIpv6BindingsRequest, GetAllIpv6BindingsResponse>("Get All IPv6 Bindings Response", 487, ToGetResponse )
                };
            }
        }

        static GetAllIpv6BindingsResponse ToGetResponse(AddIpv6BindingsRequest source)
        {
            return source.ToGetResponse();
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // An add response has the empty GetAllIpv6BindingsRequestBase body, so converting
                // it yields a new, empty get request.
                return new IMessageConverter[] { 
                    new MessageConverter<AddIpv6BindingsResponse, GetAllIpv6BindingsRequest>("Get All IPv6 Bindings Request", 487, ToGetRequest )
                };
            }
        }

        static GetAllIpv6BindingsRequest ToGetRequest(AddIpv6BindingsResponse source)
        {
            return source.ToGetRequest();
        }

      public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The count descriptor comes before the list descriptor, which matches Pack: it writes
            // the ushort count first and then each binding.
            return new IFieldDescriptor[] {
                new GetAllIpv6Bindings_Response_BindingsCountFieldDescriptor(),
                new GetAllIpv6Bindings_Response_BindingsFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetAllIpv6Bindings_Response_BindingsCountFieldDescriptor(),
                new GetAllIpv6Bindings_Response_BindingsFieldDescriptor()
            };
        }
    }
}
