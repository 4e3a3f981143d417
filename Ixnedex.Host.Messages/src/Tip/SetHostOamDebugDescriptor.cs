/*
 * Registers the metadata for the host OAM debug set message 0x0109 and ties it to its get
 * counterpart, 0x0108. The two converters map a set request onto the get response shape and a set
 * response onto the get request shape, so both directions reuse the get message's field
 * descriptors. LinkMac is the only ID field and appears on both sides, while DebugActive travels
 * only in the request.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip
{
    internal class SetHostOamDebugDescriptor : MessageDescriptor
    {
        public SetHostOamDebugDescriptor()
            :
                base(typeof(SetHostOamDebugRequest), typeof(SetHostOamDebugResponse), (ushort) 0x0109,
                     "SetHostOamDebug", "Set Host OAM Debug",  "Causes OLT to forward OAM frames on a particular link to the host for debugging purposes." , Categories.Developer)
        {
        }
        /// <summary>
        /// This descriptor reports ReplyOnly for the message; the other set descriptors shown here
        /// do not override Options at all.
        /// </summary>
        public override MessageOptions Options { get { return MessageOptions.ReplyOnly; } }
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { yield return new MessageConverter<SetHostOamDebugRequest, GetHostOamDebugResponse>("Get Host OAM Debug Response",(ushort) 0x0108,ToGetResponse); }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { yield return new MessageConverter<SetHostOamDebugResponse, GetHostOamDebugRequest>("Get Host OAM Debug Request", (ushort) 0x0108, ToGetRequest); }
        }
        /// <summary>
        /// Delegates to the request's own ToGetResponse, so the content of the converted message is
        /// decided there rather than in the descriptor.
        /// </summary>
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
            yield return new GetHostOamDebug_IDField_LinkMacFieldDescriptor();
            yield return new GetHostOamDebug_Response_DebugActiveFieldDescriptor();
        }
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new GetHostOamDebug_IDField_LinkMacFieldDescriptor();
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new GetHostOamDebug_IDField_LinkMacFieldDescriptor();
            yield return new GetHostOamDebug_Response_DebugActiveFieldDescriptor();
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new GetHostOamDebug_IDField_LinkMacFieldDescriptor();
        }
    }
}
