/*
 * Registers the set-OLT-LUE-field-selectors message (ID 460) with the message framework. It pairs
 * the request and response types, lists the fields, and supplies converters to the matching get
 * message (ID 459). The set request holds the same selector data as a get response, and the set
 * response the same as a get request. So each converter just delegates to the message's own To...
 * method.
 */
namespace Ixnedex.Host.Messages.Tip {
#region Class Definition
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;
    internal class SetOltLueFieldSelectorsDescriptor : MessageDescriptor {
        public SetOltLueFieldSelectorsDescriptor()
            : base(typeof(SetOltLueFieldSelectorsRequest), typeof(SetOltLueFieldSelectorsResponse), 460, "SetOltLueFieldSelectors", "Set OLT LUE Field Selectors", "Changes the field selectors on the LUE of an OLT", Categories.OltManagement) { }
        #region MessageDescriptor Members

        /// <summary>
        /// Each read builds a new converter array; the converter turns a set request into a get
        /// response carrying copies of its selectors.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
          get { return new IMessageConverter[] { new MessageConverter<SetOltLueFieldSelectorsRequest, GetOltLueFieldSelectorsResponse>("Get OLT LUE Field Selectors Response", 459, ToGetResponse) }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters {
          get { return new IMessageConverter[] { new MessageConverter<SetOltLueFieldSelectorsResponse, GetOltLueFieldSelectorsRequest>("Get OLT LUE Field Selectors Request", 459, ToGetRequest) }; }
        }

        private static GetOltLueFieldSelectorsResponse ToGetResponse(SetOltLueFieldSelectorsRequest source) {
          return source.ToGetResponse();
        }

        private static GetOltLueFieldSelectorsRequest ToGetRequest(SetOltLueFieldSelectorsResponse source) {
          return source.ToGetRequest();
        }

        /// <summary>
        /// No ID fields are listed, so an OLT-level set has nothing for SendResult to match between
        /// request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] { 
                    new Tip.GetOltLueFieldSelectors_Response_FieldsCountFieldDescriptor(),
                    new Tip.GetOltLueFieldSelectors_Response_FieldsFieldDescriptor()
                   };
        }

        /// <summary>
        /// The request fields reuse the get response's descriptors, because the set request
        /// inherits its fields from the get response base class.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[] { 
                    new Tip.GetOltLueFieldSelectors_Response_FieldsCountFieldDescriptor(),
                    new Tip.GetOltLueFieldSelectors_Response_FieldsFieldDescriptor()
                   };
        }

        #endregion

    }
    #endregion
}
