/*
 * Describes message 296 to the message framework. It binds DeleteTelbezoOltAllowedLinksRequest and
 * DeleteTelbezoOltAllowedLinksResponse to that ID, gives display names and the Telbezo category,
 * and lists the one editable field. The converter properties yield converters that turn a Delete
 * request or response into a Get or Add message. Each converter calls the matching conversion
 * method on the source object, which copies the MAC list where the source has one.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System.Collections.Generic;

    using Ixnedex.Host.MessageFramework;

    /// <summary>
    /// Describes a message of type DeleteTelbezoOltAllowedLinks.
    /// </summary>
    internal class DeleteTelbezoOltAllowedLinksDescriptor : MessageDescriptor
    {
        #region Constructors and Destructors

        /// <summary>
        /// Message ID 296 ties this descriptor to DeleteTelbezoOltAllowedLinksRequest and
        /// DeleteTelbezoOltAllowedLinksResponse.
        /// </summary>
        public DeleteTelbezoOltAllowedLinksDescriptor()
            : base(typeof(DeleteTelbezoOltAllowedLinksRequest), typeof(DeleteTelbezoOltAllowedLinksResponse), 296, "DeleteTelbezoOltAllowedLinks", "Delete Telbezo OLT Allowed Links", "Manage OLT allowed links list", Categories.Telbezo)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The Delete request's payload is the MAC list from GetTelbezoOltAllowedLinksResponseBase,
        /// and both request-side conversions copy that list into the target message. The iterator
        /// builds fresh converter objects on each enumeration.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
				yield return new MessageConverter<DeleteTelbezoOltAllowedLinksRequest, GetTelbezoOltAllowedLinksResponse>("Get Telbezo OLT Allowed Links Response", 293, ToGetResponse);
				yield return new MessageConverter<DeleteTelbezoOltAllowedLinksRequest, AddTelbezoOltAllowedLinksRequest>("Add Telbezo OLT Allowed Links Request", 295, ToAddRequest);
			}
        }

        /// <summary>
        /// The Delete response has no fields, so both response-side conversions produce
        /// default-constructed Get request and Add response objects.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
				yield return new MessageConverter<DeleteTelbezoOltAllowedLinksResponse, GetTelbezoOltAllowedLinksRequest>("Get Telbezo OLT Allowed Links Request", 293, ToGetRequest);
				yield return new MessageConverter<DeleteTelbezoOltAllowedLinksResponse, AddTelbezoOltAllowedLinksResponse>("Add Telbezo OLT Allowed Links Response", 295, ToAddResponse);
			}
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adapter that matches the converter's delegate shape; the copying itself happens in the
        /// request's ToGetResponse.
        /// </summary>
        private static GetTelbezoOltAllowedLinksResponse ToGetResponse(DeleteTelbezoOltAllowedLinksRequest source)
        {
            return source.ToGetResponse();
        }

        private static AddTelbezoOltAllowedLinksRequest ToAddRequest(DeleteTelbezoOltAllowedLinksRequest source)
        {
            return source.ToAddRequest();
        }

        /// <summary>
        /// Adapter for the response side; ToGetRequest copies nothing because the source response
        /// is empty.
        /// </summary>
        private static GetTelbezoOltAllowedLinksRequest ToGetRequest(DeleteTelbezoOltAllowedLinksResponse source)
        {
            return source.ToGetRequest();
        }

        private static AddTelbezoOltAllowedLinksResponse ToAddResponse(DeleteTelbezoOltAllowedLinksResponse source)
        {
            return source.ToAddResponse();
        }

        /// <summary>
        /// Only LinkMacs is exposed, reusing the Get response's field descriptor because the Delete
        /// request stores the same list. This descriptor overrides no ID or response field lists.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new GetTelbezoOltAllowedLinks_Response_LinkMacsFieldDescriptor();
            yield break;
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new GetTelbezoOltAllowedLinks_Response_LinkMacsFieldDescriptor();
            yield break;
        }

        #endregion
    }
}
