/*
 * Describes message 293 to the message framework: its request and response types, names and
 * category, which Get messages can be converted into Add or Delete messages, and which fields the
 * response exposes. Request converters turn a Get request into an Add or Delete response, and
 * response converters turn a Get response into an Add or Delete request. Each converter wraps a
 * private static method that calls the matching conversion method on the message itself.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System.Collections.Generic;
    using MessageFramework;
    
    internal class GetTelbezoOltAllowedLinksDescriptor : MessageDescriptor
    {
        
        /// <summary>
        /// 293 is the same ID that GetTelbezoOltAllowedLinksRequest and
        /// GetTelbezoOltAllowedLinksResponse report as their MessageID.
        /// </summary>
        public GetTelbezoOltAllowedLinksDescriptor()
            :base(typeof(GetTelbezoOltAllowedLinksRequest),
            typeof(GetTelbezoOltAllowedLinksResponse),
            293, "GetTelbezoOltAllowedLinks", "Get Telbezo OLT Allowed Links", "Manage OLT allowed links list", Categories.Telbezo)
        {
        }

        /// <summary>
        /// Each read builds a new array. 295 goes with the Add converter and 296 with the Delete
        /// converter.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetTelbezoOltAllowedLinksRequest, AddTelbezoOltAllowedLinksResponse >
                    ("Add Telbezo OLT Allowed Links Response",
                    295,
                    new MessagePartConverter<GetTelbezoOltAllowedLinksRequest, AddTelbezoOltAllowedLinksResponse>(ToAddResponse)),

                    new MessageConverter<GetTelbezoOltAllowedLinksRequest, DeleteTelbezoOltAllowedLinksResponse >
                    ("Delete Telbezo OLT Allowed Links Response",
                    296,
                    new MessagePartConverter<GetTelbezoOltAllowedLinksRequest, DeleteTelbezoOltAllowedLinksResponse>(ToDeleteResponse))

                };
            }
        }
        
        /// <summary>
        /// The source here is a Get response, which carries LinkMacs. ToAddRequest and
        /// ToDeleteRequest on the response put a cloned copy of that list into the new request, so
        /// editing the request does not change the response.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetTelbezoOltAllowedLinksResponse, AddTelbezoOltAllowedLinksRequest >
                    ("Add Telbezo OLT Allowed Links Request",
                    295,
                    new MessagePartConverter<GetTelbezoOltAllowedLinksResponse, AddTelbezoOltAllowedLinksRequest>(ToAddRequest)),

                    new MessageConverter<GetTelbezoOltAllowedLinksResponse, DeleteTelbezoOltAllowedLinksRequest >
                    ("Delete Telbezo OLT Allowed Links Request",
                    296,
                    new MessagePartConverter<GetTelbezoOltAllowedLinksResponse, DeleteTelbezoOltAllowedLinksRequest>(ToDeleteRequest))

                };
            }
        }

        #region Message Converters

        /// <summary>
        /// The Get request has no fields, so ToAddResponse and ToDeleteResponse return freshly
        /// created responses with nothing copied into them.
        /// </summary>
        private static AddTelbezoOltAllowedLinksResponse ToAddResponse(GetTelbezoOltAllowedLinksRequest source)
        { return source.ToAddResponse(); }

        private static DeleteTelbezoOltAllowedLinksResponse ToDeleteResponse(GetTelbezoOltAllowedLinksRequest source)
        { return source.ToDeleteResponse(); }

        private static AddTelbezoOltAllowedLinksRequest ToAddRequest(GetTelbezoOltAllowedLinksResponse source)
        { return source.ToAddRequest(); }

        private static DeleteTelbezoOltAllowedLinksRequest ToDeleteRequest(GetTelbezoOltAllowedLinksResponse source)
        { return source.ToDeleteRequest(); }

        #endregion // Message Converters

        #region IMessageDescriptor Members

        /// <summary>
        /// Both field lists hold the single LinkMacs descriptor, because only the response carries
        /// a field. Each call creates a new descriptor instance.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetTelbezoOltAllowedLinks_Response_LinkMacsFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetTelbezoOltAllowedLinks_Response_LinkMacsFieldDescriptor()
            };
        }
        
        #endregion // IMessageDescriptor Members
    }
}
