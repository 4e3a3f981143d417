/*
 * Registers the add-link-cross-connect message with the framework under ID 0x001C, the same value
 * both message classes return from IMessagePart.MessageID. Converters turn an add request into a
 * delete request or a get response, and an add response into a delete response or a get request,
 * by calling the conversion methods on the message classes through the static wrappers below.
 * Field descriptors give named get and set access to TargetLink, which both request and response
 * share as the ID field, and to CrossConnected, which only the request carries and which has a
 * has-value flag.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    internal class AddLinkCrossConnectDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Arguments are the request type, the response type, the message ID, a name, a display
        /// name, a description and a category.
        /// </summary>
        public AddLinkCrossConnectDescriptor()
            : base(typeof(AddLinkCrossConnectRequest),
                typeof(AddLinkCrossConnectResponse),
                0x001C,
                "AddLinkCrossConnect",
                "Add Link Cross Connect",
                "Add delete cross connect",
                MessageDescriptor.Categories.Classification)
        {}

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each converter is given the target type's display name and message ID (0x001D
                // for delete, 0x003F for get); the request conversions clone both TargetLink and
                // CrossConnected.
                yield return new MessageConverter<AddLinkCrossConnectRequest,DeleteLinkCrossConnectRequest>("Delete Link Cross Connect Request", 0x001D, new MessagePartConverter<AddLinkCrossConnectRequest, DeleteLinkCrossConnectRequest>(ToDeleteRequest));
                yield return new MessageConverter<AddLinkCrossConnectRequest,GetLinkCrossConnectResponse>("Get Link Cross Connect Response", 0x003F, new MessagePartConverter<AddLinkCrossConnectRequest, GetLinkCrossConnectResponse>(ToGetResponse));
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The response conversions clone only TargetLink, since that is the only field a
                // response carries.
                yield return new MessageConverter<AddLinkCrossConnectResponse,DeleteLinkCrossConnectResponse>("Delete Link Cross Connect Response", 0x001D, new MessagePartConverter<AddLinkCrossConnectResponse, DeleteLinkCrossConnectResponse>(ToDeleteResponse));
                yield return new MessageConverter<AddLinkCrossConnectResponse,GetLinkCrossConnectRequest>("Get Link Cross Connect Request", 0x003F, new MessagePartConverter<AddLinkCrossConnectResponse, GetLinkCrossConnectRequest>(ToGetRequest));
            }
        }
        /// <summary>
        /// These wrappers turn the instance conversion methods into static methods for the
        /// MessagePartConverter delegates; a null source is not checked here.
        /// </summary>
        static DeleteLinkCrossConnectRequest ToDeleteRequest(AddLinkCrossConnectRequest source) { return source.ToDeleteRequest(); }
        static GetLinkCrossConnectResponse ToGetResponse(AddLinkCrossConnectRequest source) { return source.ToGetResponse(); }
        static DeleteLinkCrossConnectResponse ToDeleteResponse(AddLinkCrossConnectResponse source) { return source.ToDeleteResponse(); }
        static GetLinkCrossConnectRequest ToGetRequest(AddLinkCrossConnectResponse source) { return source.ToGetRequest(); }

        
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Yields the ID field first, then CrossConnected; every enumeration creates new
            // descriptor instances.
            yield return new AddLinkCrossConnect_IDField_TargetLinkFieldDescriptor();yield return new AddLinkCrossConnect_Request_CrossConnectedFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // TargetLink is the only ID field, and the request's SendResult throws
            // IDFieldMismatchException when the response's TargetLink differs.
            yield return new AddLinkCrossConnect_IDField_TargetLinkFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // Request fields match all fields, because the response has nothing beyond the ID
            // field.
            yield return new AddLinkCrossConnect_IDField_TargetLinkFieldDescriptor();yield return new AddLinkCrossConnect_Request_CrossConnectedFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new AddLinkCrossConnect_IDField_TargetLinkFieldDescriptor();
        }
    }
    /// <summary>
    /// Typed over both base classes, so one descriptor reads and writes TargetLink on either a
    /// request or a response.
    /// </summary>
    internal class AddLinkCrossConnect_IDField_TargetLinkFieldDescriptor : FieldDescriptor<LogLink, AddLinkCrossConnectRequestBase, AddLinkCrossConnectResponseBase>
    {
        public AddLinkCrossConnect_IDField_TargetLinkFieldDescriptor()
            : base("TargetLink",
            "Target Link",
            "Link to connect to another link")
        {}
        
        public override LogLink GetValue(AddLinkCrossConnectRequestBase parent)
        {
            return parent.TargetLink;
        }
        public override void SetValue(AddLinkCrossConnectRequestBase parent, LogLink value)
        {
            parent.TargetLink = value;
        }
        

        public override LogLink GetValue(AddLinkCrossConnectResponseBase parent)
        {
            return parent.TargetLink;
        }
        public override void SetValue(AddLinkCrossConnectResponseBase parent, LogLink value)
        {
            parent.TargetLink = value;
        }
        
    }

    /// <summary>
    /// Typed over the request base only, because CrossConnected exists only on requests.
    /// </summary>
    internal class AddLinkCrossConnect_Request_CrossConnectedFieldDescriptor : FieldDescriptor<LogLink, AddLinkCrossConnectRequestBase>
    {
        public AddLinkCrossConnect_Request_CrossConnectedFieldDescriptor()
            : base("CrossConnected",
            "Cross Connected",
            "Other side of the connection")
        {}
        public override FieldOptions Options
        {
            // HasValueFlag goes with the GetHasValue and SetHasValue overrides below, which read
            // and write HasCrossConnected.
            get { return FieldOptions.HasValueFlag; }
        }
        
        public override LogLink GetValue(AddLinkCrossConnectRequestBase parent)
        {
            return parent.CrossConnected;
        }
        public override void SetValue(AddLinkCrossConnectRequestBase parent, LogLink value)
        {
            parent.CrossConnected = value;
        }
        
        public override Boolean GetHasValue(AddLinkCrossConnectRequestBase parent)
        {
            return parent.HasCrossConnected;
        }
        public override void SetHasValue(AddLinkCrossConnectRequestBase parent, Boolean hasValue)
        {
            parent.HasCrossConnected = hasValue;
        }
    }
}
