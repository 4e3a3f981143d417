/*
 * Describes message 311 to the framework, pairing DeleteTelbezoOnuClassificationRequest with
 * DeleteTelbezoOnuClassificationResponse under the Telbezo category. Its converters map a Delete
 * request to a Get response or Add request, and a Delete response to a Get request or Add
 * response. Each converter calls the matching method on the source object. The field lists reuse
 * the Get message's descriptors: TargetPort identifies the entry, and the request also carries the
 * rule count and the rules.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System.Collections.Generic;

    using Ixnedex.Host.MessageFramework;

    /// <summary>
    /// Describes a message of type DeleteTelbezoOnuClassification.
    /// </summary>
    internal class DeleteTelbezoOnuClassificationDescriptor : MessageDescriptor
    {
        #region Constructors and Destructors

        public DeleteTelbezoOnuClassificationDescriptor()
            : base(typeof(DeleteTelbezoOnuClassificationRequest), typeof(DeleteTelbezoOnuClassificationResponse), 311, "DeleteTelbezoOnuClassification", "Delete Telbezo ONU Classification", "Manage ONU TELBEZO classification per port", Categories.Telbezo)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The number given with each converter is passed to MessageConverter unchanged, next to
        /// its display name. The conversion work happens in the static adapters below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
				yield return new MessageConverter<DeleteTelbezoOnuClassificationRequest, GetTelbezoOnuClassificationResponse>("Get Telbezo ONU Classification Response", 284, ToGetResponse);
				yield return new MessageConverter<DeleteTelbezoOnuClassificationRequest, AddTelbezoOnuClassificationRequest>("Add Telbezo ONU Classification Request", 285, ToAddRequest);
			}
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
				yield return new MessageConverter<DeleteTelbezoOnuClassificationResponse, GetTelbezoOnuClassificationRequest>("Get Telbezo ONU Classification Request", 284, ToGetRequest);
				yield return new MessageConverter<DeleteTelbezoOnuClassificationResponse, AddTelbezoOnuClassificationResponse>("Add Telbezo ONU Classification Response", 285, ToAddResponse);
			}
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adapter that matches the converter delegate; the conversion itself is done by the
        /// request object.
        /// </summary>
        private static GetTelbezoOnuClassificationResponse ToGetResponse(DeleteTelbezoOnuClassificationRequest source)
        {
            return source.ToGetResponse();
        }

        private static AddTelbezoOnuClassificationRequest ToAddRequest(DeleteTelbezoOnuClassificationRequest source)
        {
            return source.ToAddRequest();
        }

        /// <summary>
        /// Response-side adapter; the conversion is done by the response object's ToGetRequest.
        /// </summary>
        private static GetTelbezoOnuClassificationRequest ToGetRequest(DeleteTelbezoOnuClassificationResponse source)
        {
            return source.ToGetRequest();
        }

        private static AddTelbezoOnuClassificationResponse ToAddResponse(DeleteTelbezoOnuClassificationResponse source)
        {
            return source.ToAddResponse();
        }

        /// <summary>
        /// Lists all three fields. TargetPort also appears in the ID, request and response lists.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new GetTelbezoOnuClassification_IDField_TargetPortFieldDescriptor();
            yield return new GetTelbezoOnuClassification_Response_RulesCountFieldDescriptor();
            yield return new GetTelbezoOnuClassification_Response_RulesFieldDescriptor();
            yield break;
        }

        /// <summary>
        /// TargetPort alone is the ID field, and it is the only field shared by the request and
        /// response lists.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new GetTelbezoOnuClassification_IDField_TargetPortFieldDescriptor();
            yield break;
        }

        /// <summary>
        /// The request exposes the full rule set: the port, the rule count and the rules
        /// themselves.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new GetTelbezoOnuClassification_IDField_TargetPortFieldDescriptor();
            yield return new GetTelbezoOnuClassification_Response_RulesCountFieldDescriptor();
            yield return new GetTelbezoOnuClassification_Response_RulesFieldDescriptor();
            yield break;
        }

        /// <summary>
        /// The response exposes only TargetPort and none of the rule fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new GetTelbezoOnuClassification_IDField_TargetPortFieldDescriptor();
            yield break;
        }

        #endregion
    }
}
