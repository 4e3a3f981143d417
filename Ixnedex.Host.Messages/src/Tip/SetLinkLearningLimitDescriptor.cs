/*
 * Registers the set-learning-limit exchange with the message framework. The constructor binds
 * SetLinkLearningLimitRequest and SetLinkLearningLimitResponse to message ID 541, which is the
 * same ID both classes return from MessageID, and leaves the description empty. The converter
 * properties turn a sent request into a get response and a received set response into a get
 * request, so a limit that was written can be compared with one read back. The field lists reuse
 * the get message's field descriptors because the set request derives from the get response's base
 * and the set response from the get request's base.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Describes the message that sets the MAC address learning limit at the OLT.
    /// </summary>
    internal class SetLinkLearningLimitDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SetLinkLearningLimitDescriptor"/> class.
        /// </summary>
        public SetLinkLearningLimitDescriptor()
            : base(typeof (SetLinkLearningLimitRequest), typeof (SetLinkLearningLimitResponse), 541, "SetLinkLearningLimit",
                   "Set Link Learning Limit", "", Categories.LinkState)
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
                // A new array is built on every read, so callers never share converter instances;
                // the converter calls ToGetResponse below, which passes Link through Link.Clone()
                // and copies LearningEntryLimit as is.
                return new IMessageConverter[]
                           {
                               new MessageConverter<SetLinkLearningLimitRequest,
                                   GetLinkLearningLimitResponse>("Get Link Learning Limit Response", 540,
                                                                         ToGetResponse),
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
                // Only Link carries over to the get request, because the set response holds no
                // limit value to pass on.
                return new IMessageConverter[]
                           {
                               new MessageConverter<SetLinkLearningLimitResponse,
                                   GetLinkLearningLimitRequest>("Get Link Learning Limit Request", 540,
                                                                        ToGetRequest),
                           };
            }
        }

        private static GetLinkLearningLimitResponse ToGetResponse(SetLinkLearningLimitRequest source)
        {
            // Forwards to the request's own ToGetResponse; this static wrapper gives the converter
            // a method whose parameter and return types match its type arguments exactly.
            return source.ToGetResponse();
        }

        private static GetLinkLearningLimitRequest ToGetRequest(SetLinkLearningLimitResponse source)
        {
            return source.ToGetRequest();
        }   

        /// <summary>
        /// Gets all fields.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The link ID field comes first, then the limit, and GetRequestFields returns the same
            // pair in the same order.
            return new IFieldDescriptor[]
                       {
                           new GetLinkLearningLimit_IDField_LinkFieldDescriptor(),
                           new GetLinkLearningLimit_Response_LearningEntryLimitFieldDescriptor(),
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
                           new GetLinkLearningLimit_IDField_LinkFieldDescriptor()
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
                           new GetLinkLearningLimit_IDField_LinkFieldDescriptor(),
                           new GetLinkLearningLimit_Response_LearningEntryLimitFieldDescriptor(),
                       };
        }

        /// <summary>
        /// Gets the response fields.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The set response echoes only the link, which the request's SendResult compares
            // against the request after a successful send, throwing IDFieldMismatchException on a
            // difference.
            return new IFieldDescriptor[]
                       {
                           new GetLinkLearningLimit_IDField_LinkFieldDescriptor()
                       };
        }
    }
}
