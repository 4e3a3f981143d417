/*
 * Describes the GetLinkCrossConnect message to the message framework: its request and response
 * types, message ID 63, display names and category. It also supplies converters that map one side
 * of this exchange to an add or delete counterpart. A request maps to Add and Delete responses,
 * and a response maps to Add and Delete requests. The field lists reuse the AddLinkCrossConnect
 * field descriptors: the target link is the ID field and the only request field, and the response
 * adds the cross-connected field.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
    internal class GetLinkCrossConnectDescriptor : MessageDescriptor
    {
        public GetLinkCrossConnectDescriptor()
            : base(typeof(GetLinkCrossConnectRequest),
                   typeof(GetLinkCrossConnectResponse),
                   (ushort)63,
                   "GetLinkCrossConnect",
                   "Get Link Cross Connect",
                   "Add delete cross connect",
                   Categories.Classification)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each read builds a new array; every converter pairs a display name and ID with
                // one of the static methods below.
                return new IMessageConverter[]{
                    new MessageConverter<GetLinkCrossConnectRequest, AddLinkCrossConnectResponse>("Add Link Cross Connect Response", (ushort)28, new MessagePartConverter<GetLinkCrossConnectRequest, AddLinkCrossConnectResponse>(ToAddResponse)),
                    new MessageConverter<GetLinkCrossConnectRequest, DeleteLinkCrossConnectResponse>("Delete Link Cross Connect Response", (ushort)29, new MessagePartConverter<GetLinkCrossConnectRequest, DeleteLinkCrossConnectResponse>(ToDeleteResponse)),
                    };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Mirrors RequestConverters for the response side, so a received response can
                // become either an Add or a Delete request.
                return new IMessageConverter[]{
                    new MessageConverter<GetLinkCrossConnectResponse, AddLinkCrossConnectRequest>("Add Link Cross Connect Request", (ushort)28, new MessagePartConverter<GetLinkCrossConnectResponse, AddLinkCrossConnectRequest>(ToAddRequest)),
                    new MessageConverter<GetLinkCrossConnectResponse, DeleteLinkCrossConnectRequest>("Delete Link Cross Connect Request", (ushort)29, new MessagePartConverter<GetLinkCrossConnectResponse, DeleteLinkCrossConnectRequest>(ToDeleteRequest)),
                    };
            }
        }

        /// <summary>
        /// These wrappers adapt instance methods on the source messages to the MessagePartConverter
        /// delegate shape used above.
        /// </summary>
        private static AddLinkCrossConnectResponse ToAddResponse(GetLinkCrossConnectRequest source)
        {
            return source.ToAddResponse();
        }

        private static DeleteLinkCrossConnectResponse ToDeleteResponse(GetLinkCrossConnectRequest source)
        {
            return source.ToDeleteResponse();
        }

        private static AddLinkCrossConnectRequest ToAddRequest(GetLinkCrossConnectResponse source)
        {
            return source.ToAddRequest();
        }

        private static DeleteLinkCrossConnectRequest ToDeleteRequest(GetLinkCrossConnectResponse source)
        {
            return source.ToDeleteRequest();
        }
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The full field set matches the response fields: the target link plus the
            // cross-connected field.
            return new IFieldDescriptor[] { new AddLinkCrossConnect_IDField_TargetLinkFieldDescriptor(),
                                            new AddLinkCrossConnect_Request_CrossConnectedFieldDescriptor()};
        }

        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetIDFields()
        {
            // The target link alone serves as the ID field.
            return new IFieldDescriptor[] { new AddLinkCrossConnect_IDField_TargetLinkFieldDescriptor()};
        }

        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetRequestFields()
        {
            // The request carries only the target link; the cross-connected value comes back in
            // the response.
            return new IFieldDescriptor[] { new AddLinkCrossConnect_IDField_TargetLinkFieldDescriptor()};
        }

        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new AddLinkCrossConnect_IDField_TargetLinkFieldDescriptor(),
                                            new AddLinkCrossConnect_Request_CrossConnectedFieldDescriptor()};
        }
    }
}
