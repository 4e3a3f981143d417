/*
 * Describes message 539 to the message framework, pairing the set request and reply types with
 * names and a category. It also offers conversions to the get messages with ID 538. The field
 * lists show the split between the two: the request holds the target plus the precedence records
 * and their count, while the reply and the ID fields hold only the target.
 */
#region Using Directives

using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

#endregion // Using Directives


namespace Ixnedex.Host.Messages.Tip
{
    class SetOamExtensionSetPrecedenceDescriptor : MessageDescriptor
    {
        public SetOamExtensionSetPrecedenceDescriptor()
            : base(typeof(SetOamExtensionSetPrecedenceRequest), typeof(SetOamExtensionSetPrecedenceResponse), 539, "SetOamExtensionSetPrecedence", "Set OAM Extension Set Precedence", "Control extension set priorities on the OLT", Categories.OltManagement)
        {
        }
        /// <summary>
        /// A set request converts to a get reply that carries a cloned target and a cloned record
        /// list, through SetOamExtensionSetPrecedenceRequest.ToGetResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOamExtensionSetPrecedenceRequest, GetOamExtensionSetPrecedenceResponse>
                    ("Get OAM Extension Set Precedence Response", 538, ToGetResponse)
                };
            }
        }

        /// <summary>
        /// A set reply converts to a get request holding a clone of its target, through
        /// ToGetRequest.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOamExtensionSetPrecedenceResponse, GetOamExtensionSetPrecedenceRequest>
                    ("Get OAM Extension Set Precedence Request", 538, ToGetRequest)
                };
            }
        }

        static GetOamExtensionSetPrecedenceResponse ToGetResponse(SetOamExtensionSetPrecedenceRequest source)
        {
            return source.ToGetResponse();
        }

        static GetOamExtensionSetPrecedenceRequest ToGetRequest(SetOamExtensionSetPrecedenceResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// GetAllFields and GetRequestFields list the same three descriptors in the same order.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOamExtensionSetPrecedence_IDField_TargetFieldDescriptor(),
                new GetOamExtensionSetPrecedence_Response_PrecedenceRecordsCountFieldDescriptor(),
                new GetOamExtensionSetPrecedence_Response_PrecedenceRecordsFieldDescriptor(),
            };
        }

        /// <summary>
        /// Target is the only ID field. SetOamExtensionSetPrecedenceRequest.SendResult throws
        /// IDFieldMismatchException when a successful reply's target differs from the request's.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOamExtensionSetPrecedence_IDField_TargetFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOamExtensionSetPrecedence_IDField_TargetFieldDescriptor(),
                new GetOamExtensionSetPrecedence_Response_PrecedenceRecordsCountFieldDescriptor(),
                new GetOamExtensionSetPrecedence_Response_PrecedenceRecordsFieldDescriptor(),
            };
        }

        /// <summary>
        /// The reply lists only the target, matching its type, which carries nothing else.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOamExtensionSetPrecedence_IDField_TargetFieldDescriptor(),
            };
        }
    }
}
