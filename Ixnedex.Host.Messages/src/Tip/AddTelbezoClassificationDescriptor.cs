/*
 * Registers the TELBEZO add classification message with the framework, and states how its request
 * and response map onto the get and delete classification messages and which fields each carries.
 * The number 285 passed here matches the MessageID that AddTelbezoClassificationRequest and
 * AddTelbezoClassificationResponse return. Converters forward to methods on those message classes,
 * which build the new message from clones of the source's values.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class AddTelbezoClassificationDescriptor : MessageDescriptor
    {

        public AddTelbezoClassificationDescriptor()
            : base(typeof(AddTelbezoClassificationRequest),
               typeof(AddTelbezoClassificationResponse),
               285,
               "AddTelbezoClassification",
               "TELBEZO Add Classification",
               "Manage ONU TELBEZO classification per port",
               Categories.Telbezo)
        {
        }

        /// <summary>
        /// Request-side targets receive the full rule set. ToGetResponse and ToDeleteRequest on the
        /// request copy both TargetPort and Rules through Clone, so the new message shares no port
        /// label or list with the source.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<AddTelbezoClassificationRequest, GetTelbezoClassificationResponse>(
                        "TELBEZO Get Classification Response",
                        284,
                        ToGetResponse),
                    new MessageConverter<AddTelbezoClassificationRequest, DeleteTelbezoClassificationRequest>(
                        "TELBEZO Delete Classification Request",
                        311,
                        ToDeleteRequest)
                };
            }
        }

        /// <summary>
        /// Response-side targets receive only a cloned TargetPort, since
        /// AddTelbezoClassificationResponse holds no rules. The numbers 284 and 311 match those in
        /// the request converters.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<AddTelbezoClassificationResponse, GetTelbezoClassificationRequest>(
                        "TELBEZO Get Classification Request",
                        284,
                        ToGetRequest),
                    new MessageConverter<AddTelbezoClassificationResponse, DeleteTelbezoClassificationResponse>(
                        "TELBEZO Delete Classification Response",
                        311,
                        ToDeleteResponse)
                };
            }
        }

        private static GetTelbezoClassificationResponse ToGetResponse(
            AddTelbezoClassificationRequest source)
        {
            return source.ToGetResponse();
        }
        private static DeleteTelbezoClassificationRequest ToDeleteRequest(
            AddTelbezoClassificationRequest source)
        {
            return source.ToDeleteRequest();
        }

        private static GetTelbezoClassificationRequest ToGetRequest(
            AddTelbezoClassificationResponse source)
        {
            return source.ToGetRequest();
        }
        private static DeleteTelbezoClassificationResponse ToDeleteResponse(
            AddTelbezoClassificationResponse source)
        {
            return source.ToDeleteResponse();
        }

        /// <summary>
        /// The order follows the request's packed layout: TargetPort, then the RulesCount byte,
        /// then each rule. RulesCount has only a getter on the request and is computed as
        /// Rules.Count cast to byte.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetTelbezoClassification_IDField_TargetPortFieldDescriptor(),
                new GetTelbezoClassification_Response_RulesCountFieldDescriptor(),
                new GetTelbezoClassification_Response_RulesFieldDescriptor()
            };
        }

        /// <summary>
        /// TargetPort is the only ID field. AddTelbezoClassificationRequest.SendResult throws
        /// IDFieldMismatchException when a successful response returns a TargetPort that does not
        /// equal the one sent.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new GetTelbezoClassification_IDField_TargetPortFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetTelbezoClassification_IDField_TargetPortFieldDescriptor(),
                new GetTelbezoClassification_Response_RulesCountFieldDescriptor(),
                new GetTelbezoClassification_Response_RulesFieldDescriptor()
            };
        }

        /// <summary>
        /// The response holds only the ID field, which matches AddTelbezoClassificationResponse packing
        /// TargetPort alone.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetTelbezoClassification_IDField_TargetPortFieldDescriptor()
            };
        }
    }
}
