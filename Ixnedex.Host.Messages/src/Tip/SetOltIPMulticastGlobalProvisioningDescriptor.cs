/*
 * Registers the Set OLT IP multicast global provisioning messages with the framework under ID 335
 * in the Igmp category, and links them to the Get variant through converters given 334. The
 * request converter turns a Set request into a Get response, and the response converter turns a
 * Set response into a Get request, each by calling the source object's own method. Field metadata
 * reuses the Get response's descriptors for MaxGroups, GlobalBwPool and Options.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip {
    internal class SetOltIPMulticastGlobalProvisioningDescriptor : MessageDescriptor {
        public SetOltIPMulticastGlobalProvisioningDescriptor()
            : base(
                typeof(SetOltIPMulticastGlobalProvisioningRequest),
                typeof(SetOltIPMulticastGlobalProvisioningResponse),
                335,
                "SetOltIPMulticastGlobalProvisioning",
                "Set OLT IP Multicast Global Provisioning",
                "Manage OLT global IGMP provisioning",
                Categories.Igmp) {
        }

        /// <summary>
        /// Each read returns a new one-element array, so callers get fresh converter instances.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                return new IMessageConverter[] {
                    new MessageConverter<SetOltIPMulticastGlobalProvisioningRequest, GetOltIPMulticastGlobalProvisioningResponse>(
                            "Get OLT IP Multicast Global Provisioning Response",
                            334,
                            ToGetResponse)
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                return new IMessageConverter[] {
                    new MessageConverter<SetOltIPMulticastGlobalProvisioningResponse, GetOltIPMulticastGlobalProvisioningRequest>(
                            "Get OLT IP Multicast Global Provisioning Request",
                            334,
                            ToGetRequest)
                };
            }
        }

        /// <summary>
        /// Static adapters that let the converters take method groups; they only forward to the
        /// source's ToGetResponse and ToGetRequest.
        /// </summary>
        private static GetOltIPMulticastGlobalProvisioningResponse ToGetResponse(
            SetOltIPMulticastGlobalProvisioningRequest source) {
            return source.ToGetResponse();
        }

        private static GetOltIPMulticastGlobalProvisioningRequest ToGetRequest(
            SetOltIPMulticastGlobalProvisioningResponse source) {
            return source.ToGetRequest();
        }


        /// <summary>
        /// Returns the same three descriptors in the same order as GetRequestFields below, so the
        /// request is described as carrying every field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] {
                new GetOltIPMulticastGlobalProvisioning_Response_MaxGroupsFieldDescriptor(),
                new GetOltIPMulticastGlobalProvisioning_Response_GlobalBwPoolFieldDescriptor(),
                new GetOltIPMulticastGlobalProvisioning_Response_OptionsFieldDescriptor()
            };
        }





        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[] {
                new GetOltIPMulticastGlobalProvisioning_Response_MaxGroupsFieldDescriptor(),
                new GetOltIPMulticastGlobalProvisioning_Response_GlobalBwPoolFieldDescriptor(),
                new GetOltIPMulticastGlobalProvisioning_Response_OptionsFieldDescriptor()
            };
        }




    }

}
