/*
 * Registers the Set OLT MDIO Register message, ID 0x004C, pairing its request and response types
 * and listing which field descriptors apply. The request carries port, register and value, while
 * the response echoes only port and register. That is why the value field appears in the request
 * and all-fields lists but not in the response list. Converters map a Set request onto a Get
 * response and a Set response onto a Get request, both under ID 0x004B, by delegating to
 * ToGetResponse and ToGetRequest.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1 {
    internal class SetOltMdioRegisterDescriptor : MessageDescriptor {
        public SetOltMdioRegisterDescriptor()
            : base(typeof(SetOltMdioRegisterRequest), typeof(SetOltMdioRegisterResponse), 0x004C, "SetOltMdioRegister", "Set OLT MDIO Register", "OLT MDIO register read/write", Categories.OltLowLevel) 
        {}

        /// <summary>
        /// A new array is built on every access, so callers get fresh converter objects each time.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                return new IMessageConverter[] { 
                    new MessageConverter<SetOltMdioRegisterRequest, GetOltMdioRegisterResponse>("Get OLT MDIO Register Response", 0x004B, ToGetResponse),
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                return new IMessageConverter[] { 
                    new MessageConverter<SetOltMdioRegisterResponse, GetOltMdioRegisterRequest>("Get OLT MDIO Register Request", 0x004B, ToGetRequest),
                };
            }
        }

        private static GetOltMdioRegisterResponse ToGetResponse(SetOltMdioRegisterRequest source) {
            return source.ToGetResponse();
        }

        private static GetOltMdioRegisterRequest ToGetRequest(SetOltMdioRegisterResponse source) {
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] { 
                new GetOltMdioRegister_IDField_PortFieldDescriptor(),
                new GetOltMdioRegister_IDField_RegFieldDescriptor(),
                new GetOltMdioRegister_Response_ValFieldDescriptor()
            };
        }

        /// <summary>
        /// Port and register identify the register a message refers to. The request's SendResult
        /// checks that these two match between request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            return new IFieldDescriptor[] {
                new GetOltMdioRegister_IDField_PortFieldDescriptor(),
                new GetOltMdioRegister_IDField_RegFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[] { 
                new GetOltMdioRegister_IDField_PortFieldDescriptor(),
                new GetOltMdioRegister_IDField_RegFieldDescriptor(),
                new GetOltMdioRegister_Response_ValFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] { 
                new GetOltMdioRegister_IDField_PortFieldDescriptor(),
                new GetOltMdioRegister_IDField_RegFieldDescriptor()
            };
        }
    }
}
