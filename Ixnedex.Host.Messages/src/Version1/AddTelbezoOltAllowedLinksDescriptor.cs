/*
 * Describes message 0x127 and registers conversions to the related allowed-links messages. The
 * request can become a Get response (0x125) or a Delete request (0x128). The response can become a
 * Get request or a Delete response. Each converter is a static wrapper around the matching
 * instance method on the source message. The field list reuses the LinkMacs descriptor from the
 * Get response.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    internal class AddTelbezoOltAllowedLinksDescriptor : MessageDescriptor
    {
        public AddTelbezoOltAllowedLinksDescriptor() : 
                base(typeof(AddTelbezoOltAllowedLinksRequest), typeof(AddTelbezoOltAllowedLinksResponse),
                        0x127, "AddTelbezoOltAllowedLinks", "Add Telbezo OLT Allowed Links", "Manage OLT allowed links list", Categories.Telbezo)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each entry names the target message, its ID and the method that builds it from
                // an Add request.
                return new IMessageConverter[] {
                        new MessageConverter<AddTelbezoOltAllowedLinksRequest, GetTelbezoOltAllowedLinksResponse>(
                            "Get Telbezo OLT Allowed Links Response", 0x125, ToGetResponse),
                        new MessageConverter<AddTelbezoOltAllowedLinksRequest, DeleteTelbezoOltAllowedLinksRequest>(
                            "Delete Telbezo OLT Allowed Links Request", 0x128, ToDeleteRequest)
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The response side maps to the Get request and the Delete response.
                return new IMessageConverter[] {
                        new MessageConverter<AddTelbezoOltAllowedLinksResponse, GetTelbezoOltAllowedLinksRequest>(
                            "Get Telbezo OLT Allowed Links Request", 0x125, ToGetRequest),
                        new MessageConverter<AddTelbezoOltAllowedLinksResponse, DeleteTelbezoOltAllowedLinksResponse>(
                            "Delete Telbezo OLT Allowed Links Response", 0x128, ToDeleteResponse)
                };
            }
        }
        
        // Field Converters
        private static GetTelbezoOltAllowedLinksResponse ToGetResponse(AddTelbezoOltAllowedLinksRequest source)
        {
            // These static wrappers only forward to the instance conversion methods on the source
            // message.
            return source.ToGetResponse();
        }
        private static DeleteTelbezoOltAllowedLinksRequest ToDeleteRequest(AddTelbezoOltAllowedLinksRequest source)
        {
            return source.ToDeleteRequest();
        }
        
        private static GetTelbezoOltAllowedLinksRequest ToGetRequest(AddTelbezoOltAllowedLinksResponse source)
        {
            return source.ToGetRequest();
        }
        private static DeleteTelbezoOltAllowedLinksResponse ToDeleteResponse(AddTelbezoOltAllowedLinksResponse source)
        {
            return source.ToDeleteResponse();
        }
        
        // Field Descriptors
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The Get response's LinkMacs descriptor is reused because
            // AddTelbezoOltAllowedLinksRequest inherits LinkMacs from
            // GetTelbezoOltAllowedLinksResponseBase.
            return new IFieldDescriptor[] {
                    new GetTelbezoOltAllowedLinks_Response_LinkMacsFieldDescriptor()
            };
        }
        
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                    new GetTelbezoOltAllowedLinks_Response_LinkMacsFieldDescriptor()
            };
        }

    }
}
