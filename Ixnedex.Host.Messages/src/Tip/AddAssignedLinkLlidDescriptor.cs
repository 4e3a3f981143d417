/*
 * Registers message 648 with AddAssignedLinkLlidRequest and AddAssignedLinkLlidResponse, and lists
 * the conversions from them to the related Get (647) and Delete (649) assigned-link messages. Each
 * converter's static method only calls the matching To method on the source message, which builds
 * the target from cloned fields. The field lists reuse the GetAssignedLinkLlid descriptors:
 * requests carry the OLT EPON port and the link LLID list, while responses carry only the port,
 * which is also the only ID field.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Utilities;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class AddAssignedLinkLlidDescriptor : MessageDescriptor
    {
        public AddAssignedLinkLlidDescriptor()
            : base(typeof(AddAssignedLinkLlidRequest), typeof(AddAssignedLinkLlidResponse), 648, "AddAssignedLinkLlid", "Add Assigned Link LLID", "", Categories.OltManagement)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Both targets take the port and the LLID list from the add request.
                return new IMessageConverter[]
                {
                    new MessageConverter<AddAssignedLinkLlidRequest, GetAssignedLinkLlidResponse>("Get Assigned Link LLID Response", 647, ToGetResponse),
                    new MessageConverter<AddAssignedLinkLlidRequest, DeleteAssignedLinkLlidRequest>("Delete Assigned Link LLID Request", 649, ToDeleteRequest)
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The add response carries only the port, so it maps to the port-only Get request
                // and Delete response.
                return new IMessageConverter[]
                {
                    new MessageConverter<AddAssignedLinkLlidResponse, GetAssignedLinkLlidRequest>("Get Assigned Link LLID Request", 647, ToGetRequest),
                    new MessageConverter<AddAssignedLinkLlidResponse, DeleteAssignedLinkLlidResponse>("Delete Assigned Link LLID Response", 649, ToDeleteResponse)
                };
            }
        }
        
        /// <summary>
        /// These four wrappers only adapt the instance To methods to the converter delegate
        /// signature.
        /// </summary>
        private static GetAssignedLinkLlidResponse ToGetResponse(AddAssignedLinkLlidRequest source){return source.ToGetResponse();}
        private static DeleteAssignedLinkLlidRequest ToDeleteRequest(AddAssignedLinkLlidRequest source){return source.ToDeleteRequest();}
        private static GetAssignedLinkLlidRequest ToGetRequest(AddAssignedLinkLlidResponse source){return source.ToGetRequest();}
        private static DeleteAssignedLinkLlidResponse ToDeleteResponse(AddAssignedLinkLlidResponse source){return source.ToDeleteResponse();}

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{
                new GetAssignedLinkLlid_IDField_OltEponPortFieldDescriptor(),
                new GetAssignedLinkLlid_Response_LinkLlidListFieldDescriptor()
            };
        }
        /// <summary>
        /// OltEponPort is the ID field. AddAssignedLinkLlidRequest.SendResult throws
        /// IDFieldMismatchException when a successful response carries a different port.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{
                new GetAssignedLinkLlid_IDField_OltEponPortFieldDescriptor()
            };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{
                new GetAssignedLinkLlid_IDField_OltEponPortFieldDescriptor(),
                new GetAssignedLinkLlid_Response_LinkLlidListFieldDescriptor()
            };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Only the port is listed here, matching AddAssignedLinkLlidResponse, which packs
            // nothing beyond its base.
            return new IFieldDescriptor[]{
                new GetAssignedLinkLlid_IDField_OltEponPortFieldDescriptor()
            };
        }
    }
}
