/*
 * Registers the SetPath message, number 0x0178, with its request and response types, and states
 * which fields travel in each direction. Its converters pair it with the Get Path message, 0x0177:
 * a set request can be turned into the matching get response, and a set response into a get
 * request for the same id. The request carries Id and both endpoints, while the response carries
 * only Id, which is also the sole identifying field.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetPathDescriptor : MessageDescriptor
    {
        /// <summary>
        /// 0x0178 is 376, the MessageID that SetPathRequest and SetPathResponse return.
        /// </summary>
        public SetPathDescriptor()
            : base(typeof(SetPathRequest), typeof(SetPathResponse), (ushort)0x0178, "SetPath", "Set Path", "Manage user-defined path labels", Categories.Domain)
        {

        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each access builds a new array and converter. The delegate forwards to
                // SetPathRequest.ToGetResponse, which copies Id and cloned endpoints.
                return new IMessageConverter[] {
                    new MessageConverter<SetPathRequest, GetPathResponse>("Get Path Response", (ushort)0x0177, ToGetResponse),
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Forwards to SetPathResponse.ToGetRequest, which copies only Id, since that is
                // all the response holds.
                return new IMessageConverter[] {
                    new MessageConverter<SetPathResponse, GetPathRequest>("Get Path Request", (ushort)0x0177, ToGetRequest),
                };
            }
        }

        #region - Converters -

        private static GetPathResponse ToGetResponse(SetPathRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetPathRequest ToGetRequest(SetPathResponse source)
        {
            return source.ToGetRequest();
        }
        #endregion

        #region - Overrides -

        #region - GetAllFields -

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
				new SetPath_IDField_IdFieldDescriptor(),
				new SetPath_Request_EndpointAFieldDescriptor(),
				new SetPath_Request_EndpointBFieldDescriptor(),
            };
        }
        #endregion

        #region - GetIDFields -

        /// <summary>
        /// Id is the only field marked as identifying the message, and it also appears in both the
        /// request and the response lists.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new SetPath_IDField_IdFieldDescriptor(),
            };
        }
        #endregion

        #region - GetRequestFields -

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
				new SetPath_IDField_IdFieldDescriptor(),
				new SetPath_Request_EndpointAFieldDescriptor(),
				new SetPath_Request_EndpointBFieldDescriptor(),
            };
        }
        #endregion

        #region - GetResponseFields -

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // new[] infers an array of SetPath_IDField_IdFieldDescriptor, which array covariance
            // still lets the method return as IEnumerable<IFieldDescriptor>.
            return new[] {
				new SetPath_IDField_IdFieldDescriptor(),
            };
        }
        #endregion
        #endregion
    }
}
