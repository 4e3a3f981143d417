/*
 * Describes message 265, which asks the OLT to forward OAM frames on one link to the host, and
 * ties it to message 264. The request carries a link MAC and a debug-active flag. The response
 * carries only the link MAC, which is also the single ID field. Each converter pairs one half of
 * this message with the opposite half of 264: the Set request becomes a Get response, and the Set
 * response becomes a Get request. The field lists reuse the 264 field descriptors for both fields.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Oam;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Oam.Structures;

namespace Ixnedex.Host.Messages.Oam
{
    internal class SetHostOamDebugDescriptor : MessageDescriptor
    {
        public SetHostOamDebugDescriptor()
            : base(typeof(SetHostOamDebugRequest), typeof(SetHostOamDebugResponse), 265,
            "SetHostOamDebug", "Set Host OAM Debug", "Causes OLT to forward OAM frames on a particular link to the host for debugging purposes.", Categories.Misc)
        {
        }
        
        public override MessageOptions Options
        {
            get
            {
                return MessageOptions.ResponsesAreAcks;
            }
        }
        
        /// <summary>
        /// The Set request derives from the Get response base, so it already holds the fields of a
        /// message 264 response and can be reinterpreted as one through ToGetResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetHostOamDebugRequest, GetHostOamDebugResponse>("Get Host OAM Debug Response", 264, ToGetResponse)
                };
            }
        }
        
        /// <summary>
        /// In the same way, the Set response holds only the link MAC, the same shape as a Get
        /// request, and is converted to one through ToGetRequest.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetHostOamDebugResponse, GetHostOamDebugRequest>("Get Host OAM Debug Request", 264, ToGetRequest)
                };
            }
        }
        
        private static GetHostOamDebugResponse ToGetResponse(SetHostOamDebugRequest source)
        {
        	return source.ToGetResponse();
        }
        
        private static GetHostOamDebugRequest ToGetRequest(SetHostOamDebugResponse source)
        {
        	return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetHostOamDebug_IDField_LinkMacFieldDescriptor(),
                    new GetHostOamDebug_Response_DebugActiveFieldDescriptor()
                };
        }
        
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetHostOamDebug_IDField_LinkMacFieldDescriptor()
                };
        }
        
        /// <summary>
        /// The request sends both the link MAC and the flag, while the response returns only the
        /// MAC.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetHostOamDebug_IDField_LinkMacFieldDescriptor(),
                    new GetHostOamDebug_Response_DebugActiveFieldDescriptor()
                };
        }
        
        /// <summary>
        /// DebugActive is not echoed back in the reply, so SendResult can only compare LinkMac.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetHostOamDebug_IDField_LinkMacFieldDescriptor()
                };
        }
    }
}
