/*
 * Describes the AddLinkCrossConnect message to the message framework. This covers its request and
 * response types, the number 28, its names and category, the messages it can be converted into,
 * and the fields a caller can read or set. Field descriptor objects are built fresh on every call
 * and read and write the TargetLink and CrossConnected properties directly on the request or
 * response base types. Each conversion is handed off to a method on the source message itself, so
 * the descriptor keeps no state of its own.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal class AddLinkCrossConnectDescriptor : MessageDescriptor
    {
        public AddLinkCrossConnectDescriptor()
            : base(typeof(AddLinkCrossConnectRequest),
               typeof(AddLinkCrossConnectResponse),
               28,
               "AddLinkCrossConnect",
               "Add Link Cross Connect",
               "Add delete cross connect",
               Categories.Classification)
        {
        }

        /// <summary>
        /// Each request converter pairs a label and a number with one of the static methods below.
        /// A new array is built on every read of this property, so no converter instance is shared
        /// between callers.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<AddLinkCrossConnectRequest, DeleteLinkCrossConnectRequest>(
                        "Delete Link Cross Connect Request",
                        29,
                        ToDeleteRequest),
                    new MessageConverter<AddLinkCrossConnectRequest, GetLinkCrossConnectResponse>(
                        "Get Link Cross Connect Response",
                        63,
                        ToGetResponse)
                };
            }
        }

        /// <summary>
        /// The response converters mirror the request ones crosswise. An add request becomes a
        /// delete request or a get response, while an add response becomes a delete response or a
        /// get request, so the get pair is swapped relative to the add pair.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<AddLinkCrossConnectResponse, DeleteLinkCrossConnectResponse>(
                        "Delete Link Cross Connect Response",
                        29,
                        ToDeleteResponse),
                    new MessageConverter<AddLinkCrossConnectResponse, GetLinkCrossConnectRequest>(
                        "Get Link Cross Connect Request",
                        63,
                        ToGetRequest)
                };
            }
        }

        /// <summary>
        /// These four wrappers let the converters take a method group with the exact source type as
        /// parameter. Each one only forwards to the matching method on the message, so a null
        /// source throws NullReferenceException at that call.
        /// </summary>
        private static DeleteLinkCrossConnectRequest ToDeleteRequest(
            AddLinkCrossConnectRequest source)
        {
            return source.ToDeleteRequest();
        }
        private static GetLinkCrossConnectResponse ToGetResponse(
            AddLinkCrossConnectRequest source)
        {
            return source.ToGetResponse();
        }

        private static DeleteLinkCrossConnectResponse ToDeleteResponse(
            AddLinkCrossConnectResponse source)
        {
            return source.ToDeleteResponse();
        }
        private static GetLinkCrossConnectRequest ToGetRequest(
            AddLinkCrossConnectResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// The all-field and request-field lists hold TargetLink then CrossConnected, both readable
        /// on the request. The ID and response lists hold TargetLink only, because that descriptor
        /// is the only one that also accepts AddLinkCrossConnectResponseBase.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new AddLinkCrossConnect_IDField_TargetLinkFieldDescriptor(),
                new AddLinkCrossConnect_Request_CrossConnectedFieldDescriptor()
            };
        }

        /// <summary>
        /// TargetLink is the single ID field, and so the one value that both the request and the
        /// response carry.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new AddLinkCrossConnect_IDField_TargetLinkFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new AddLinkCrossConnect_IDField_TargetLinkFieldDescriptor(),
                new AddLinkCrossConnect_Request_CrossConnectedFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new AddLinkCrossConnect_IDField_TargetLinkFieldDescriptor()
            };
        }
    }
    /// <summary>
    /// Implements both parent forms, so one descriptor can read and write TargetLink on either a
    /// request base or a response base. The overload used depends on the static type of the
    /// argument.
    /// </summary>
    internal class AddLinkCrossConnect_IDField_TargetLinkFieldDescriptor :
        FieldDescriptor<MacAddress, AddLinkCrossConnectRequestBase, AddLinkCrossConnectResponseBase>
    {
        public AddLinkCrossConnect_IDField_TargetLinkFieldDescriptor()
            : base("TargetLink",
                  "Target Link",
                  "Link to connect to another link")
        {

        }

        public override MacAddress GetValue(AddLinkCrossConnectRequestBase parent)
        {
            return parent.TargetLink;
        }

        public override void SetValue(
            AddLinkCrossConnectRequestBase parent, MacAddress value)
        {
            parent.TargetLink = value;
        }

        public override MacAddress GetValue(AddLinkCrossConnectResponseBase parent)
        {
            return parent.TargetLink;
        }

        public override void SetValue(
            AddLinkCrossConnectResponseBase parent, MacAddress value)
        {
            parent.TargetLink = value;
        }
    }

    /// <summary>
    /// Declares only the request parent type, which is why it appears in the request and all-field
    /// lists but never in the response or ID lists.
    /// </summary>
    internal class AddLinkCrossConnect_Request_CrossConnectedFieldDescriptor :
        FieldDescriptor<MacAddress, AddLinkCrossConnectRequestBase>
    {
        public AddLinkCrossConnect_Request_CrossConnectedFieldDescriptor()
            : base("CrossConnected",
                  "Cross Connected",
                  "Other side of the connection")
        {

        }

        public override MacAddress GetValue(AddLinkCrossConnectRequestBase parent)
        {
            return parent.CrossConnected;
        }

        public override void SetValue(
            AddLinkCrossConnectRequestBase parent, MacAddress value)
        {
            parent.CrossConnected = value;
        }
    }
}
