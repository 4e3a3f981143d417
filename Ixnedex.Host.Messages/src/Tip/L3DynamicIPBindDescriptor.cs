/*
 * Describes the L3 dynamic IP bind notification, which the OLT sends, to the message framework. It
 * has only a response type and no converters, and the full and response field lists hold the same
 * four field descriptors.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    class L3DynamicIPBindDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The null request type means no host-side request is registered. The ID 0x8007 matches
        /// the MessageID of L3DynamicIPBindMessage.
        /// </summary>
        public L3DynamicIPBindDescriptor()
            : base(
            requestType:null,
            responseType: typeof(L3DynamicIPBindMessage),
            messageID: 0x8007,

            shortName: "L3DynamicIPBind",
            longName: "L3 Dynamic IP Bind",
            description: "Sent by the OLT when a dynamic IP/MAC binding has completed",
            category: Categories.Layer3)
        {
        }


        /// <summary>
        /// Both converter lists are empty arrays, so callers that enumerate them get no items
        /// rather than null.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[0]; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[0]; }
        }


        /// <summary>
        /// Fields are listed as Link, ClientMac, ClientIp, Vid, which is the order Pack writes
        /// them. Each call builds new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                        new L3DynamicIPBind_Response_LinkFieldDescriptor(),
                        new L3DynamicIPBind_Response_ClientMacFieldDescriptor(),
                        new L3DynamicIPBind_Response_ClientIpFieldDescriptor(),
                        new L3DynamicIPBind_Response_VidFieldDescriptor(),

            };
        }


        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                        new L3DynamicIPBind_Response_LinkFieldDescriptor(),
                        new L3DynamicIPBind_Response_ClientMacFieldDescriptor(),
                        new L3DynamicIPBind_Response_ClientIpFieldDescriptor(),
                        new L3DynamicIPBind_Response_VidFieldDescriptor(),

            };
        }
    }
}
