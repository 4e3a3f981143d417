/*
 * Registers the set-OLT-port/link-rules exchange with the message framework under message ID 400
 * in Categories.Classification. Unlike a descriptor with one converter per side, each side here
 * has two converters. A set request can become a get response or a delete request, and a set
 * response can become a get request or a delete response, giving both a read-back path and a
 * matching delete. The four private static methods only forward to conversion methods on the
 * source objects, and field metadata is taken from the get message's Target and Param descriptors.
 */
#region

using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This message is used to set an OLT port/link file.  
    /// </summary>
    internal class SetOltPortLinkRulesDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SetOltPortLinkRulesDescriptor"/> class.
        /// </summary>
        public SetOltPortLinkRulesDescriptor()
            : base(typeof (SetOltPortLinkRulesRequest), typeof (SetOltPortLinkRulesResponse), 400,
                   "SetOltPortLinkRules",
                   "Set OLT Port/Link Rules", "Manage OLT rules per port/link", Categories.Classification)
        {
        }

        /// <summary>
        /// Gets the request converters.
        /// </summary>
        /// <value>The request converters.</value>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Enumeration follows array order, get first and delete second; each entry pairs a
                // target name and a number, 399 for the get and 401 for the delete, with its
                // conversion method.
                return new IMessageConverter[]
                           {
                               new MessageConverter<SetOltPortLinkRulesRequest, GetOltPortLinkRulesResponse>(
                                   "Get OLT Port/Link Rules Response", 399, ToGetResponse),
                               new MessageConverter<SetOltPortLinkRulesRequest, DeleteOltPortLinkRulesRequest>(
                                   "Delete OLT Port/Link Rules Request", 401, ToDeleteRequest),
                           };
            }
        }

        /// <summary>
        /// Gets the response converters.
        /// </summary>
        /// <value>The response converters.</value>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Mirrors the request converters on the response side, so each request conversion
                // has a response counterpart with the same target number.
                return new IMessageConverter[]
                           {
                               new MessageConverter<SetOltPortLinkRulesResponse, GetOltPortLinkRulesRequest>(
                                   "Get OLT Port/Link Rules Request", 399, ToGetRequest),
                               new MessageConverter<SetOltPortLinkRulesResponse, DeleteOltPortLinkRulesResponse>(
                                   "Delete OLT Port/Link Rules Response", 401, ToDeleteResponse),
                           };
            }
        }

        private static GetOltPortLinkRulesResponse ToGetResponse(SetOltPortLinkRulesRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// Forwards to the request's ToDeleteRequest; the static wrapper gives the converter a
        /// method whose parameter and return types match its type arguments.
        /// </summary>
        private static DeleteOltPortLinkRulesRequest ToDeleteRequest(SetOltPortLinkRulesRequest source)
        {
            return source.ToDeleteRequest();
        }

        private static GetOltPortLinkRulesRequest ToGetRequest(SetOltPortLinkRulesResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Forwards to the response's ToDeleteResponse, the counterpart used by the second response
        /// converter.
        /// </summary>
        private static DeleteOltPortLinkRulesResponse ToDeleteResponse(SetOltPortLinkRulesResponse source)
        {
            return source.ToDeleteResponse();
        }

        /// <summary>
        /// Gets all fields.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Target is the ID field and Param the value field; GetRequestFields lists the same
            // two in the same order.
            return new IFieldDescriptor[]
                       {
                           new GetOltPortLinkRules_IDField_TargetFieldDescriptor(),
							new GetOltPortLinkRules_Response_ParamFieldDescriptor()
                       };
        }

        /// <summary>
        /// Gets the ID fields.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                       {
                           new GetOltPortLinkRules_IDField_TargetFieldDescriptor()
                       };
        }

        /// <summary>
        /// Gets the request fields.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                       {
                           new GetOltPortLinkRules_IDField_TargetFieldDescriptor(),
							new GetOltPortLinkRules_Response_ParamFieldDescriptor()
                       };
        }

        /// <summary>
        /// Gets the response fields.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Responses are described by Target alone, with no Param, matching the other set
            // descriptors where only the ID field is echoed.
            return new IFieldDescriptor[]
                       {
                           new GetOltPortLinkRules_IDField_TargetFieldDescriptor()
                       };
        }
    }
}
