/*
 * Registers message 401, which deletes OLT port/link rules, under the Classification category. It
 * declares how the request and reply convert to the related get (399) and set (400) messages. The
 * converters forward to ToGetResponse, ToSetRequest, ToGetRequest and ToSetResponse on the message
 * objects. The field lists reuse the get message's descriptors, with Target as the ID field.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{

#region Descriptor class
    internal class DeleteOltPortLinkRulesDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The base receives the request and response types, ID 401, two names, a description and
        /// the category. ID 401 sits beside the 399 and 400 used by the converters below.
        /// </summary>
        public DeleteOltPortLinkRulesDescriptor()
            : base(
                    typeof(DeleteOltPortLinkRulesRequest),
                    typeof(DeleteOltPortLinkRulesResponse),
                    401,
                    "DeleteOltPortLinkRules",
                    "Delete OLT Port/Link Rules",
                    "Manage OLT rules per port/link",
                    Categories.Classification
                    )
        { }

        /// <summary>
        /// A new array is built on every read. A delete request converts to a get response (399) or
        /// a set request (400), each through an adapter below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<
                        DeleteOltPortLinkRulesRequest,
                        GetOltPortLinkRulesResponse>(
                            "Get OLT Port/Link Rules Response",
                            399,
                            ToGetResponse
                            ),
                    new MessageConverter<
                        DeleteOltPortLinkRulesRequest,
                        SetOltPortLinkRulesRequest>(
                            "Set OLT Port/Link Rules Request",
                            400,
                            ToSetRequest
                            ),
                };
            }
        }

        /// <summary>
        /// A delete reply converts the other way round: to a get request (399) or a set response
        /// (400).
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<
                        DeleteOltPortLinkRulesResponse,
                        GetOltPortLinkRulesRequest>(
                            "Get OLT Port/Link Rules Request",
                            399,
                            ToGetRequest
                            ),
                    new MessageConverter<
                        DeleteOltPortLinkRulesResponse,
                        SetOltPortLinkRulesResponse>(
                            "Set OLT Port/Link Rules Response",
                            400,
                            ToSetResponse
                            ),
                };
            }
        }

        /// <summary>
        /// Adapters that match the converter's function-from-source signature. Each forwards to the
        /// instance method of the same name on the source object.
        /// </summary>
        private static GetOltPortLinkRulesResponse ToGetResponse(DeleteOltPortLinkRulesRequest source)
        {
           return source.ToGetResponse();
        }

        private static SetOltPortLinkRulesRequest ToSetRequest(DeleteOltPortLinkRulesRequest source)
        {
           return source.ToSetRequest();
        }

        private static GetOltPortLinkRulesRequest ToGetRequest(DeleteOltPortLinkRulesResponse source)
        {
           return source.ToGetRequest();
        }

        private static SetOltPortLinkRulesResponse ToSetResponse(DeleteOltPortLinkRulesResponse source)
        {
           return source.ToSetResponse();
        }

        /// <summary>
        /// Param appears among all fields and request fields but not response fields, so the reply
        /// is described by Target alone.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOltPortLinkRules_IDField_TargetFieldDescriptor(),
                new GetOltPortLinkRules_Response_ParamFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOltPortLinkRules_IDField_TargetFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOltPortLinkRules_IDField_TargetFieldDescriptor(),
                new GetOltPortLinkRules_Response_ParamFieldDescriptor(),
            };
        }

        /// <summary>
        /// The response lists only the Target ID field, matching the ID list above.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOltPortLinkRules_IDField_TargetFieldDescriptor(),
            };
        }
    }
#endregion
}
