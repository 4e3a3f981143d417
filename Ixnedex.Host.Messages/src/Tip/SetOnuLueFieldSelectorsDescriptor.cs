/*
 * Registers the set-ONU-LUE-field-selectors message (ID 156), which sends a port and a list of
 * selectors and gets back the port. It lists the port as the ID field, the port plus selectors as
 * request fields, and the port alone as response fields. It supplies converters to the get message
 * (ID 155) by delegating to ToGetResponse and ToGetRequest on the message objects.
 */
namespace Ixnedex.Host.Messages.Tip {
#region Class Definition
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;
    internal class SetOnuLueFieldSelectorsDescriptor : MessageDescriptor {
        public SetOnuLueFieldSelectorsDescriptor()
            : base(typeof(SetOnuLueFieldSelectorsRequest), typeof(SetOnuLueFieldSelectorsResponse), 156, "SetOnuLueFieldSelectors", "Set ONU LUE Field Selectors", "Changes the field selectors on the LUE of an ONU", Categories.OnuManagement) { }
        #region MessageDescriptor Members

        /// <summary>
        /// The converter turns a set request into the get response that reports the same port and
        /// selectors.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
          get { return new IMessageConverter[] { new MessageConverter<SetOnuLueFieldSelectorsRequest, GetOnuLueFieldSelectorsResponse>("Get ONU LUE Field Selectors Response", 155, ToGetResponse) }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters {
          get { return new IMessageConverter[] { new MessageConverter<SetOnuLueFieldSelectorsResponse, GetOnuLueFieldSelectorsRequest>("Get ONU LUE Field Selectors Request", 155, ToGetRequest) }; }
        }

        private static GetOnuLueFieldSelectorsResponse ToGetResponse(SetOnuLueFieldSelectorsRequest source) {
          return source.ToGetResponse();
        }

        private static GetOnuLueFieldSelectorsRequest ToGetRequest(SetOnuLueFieldSelectorsResponse source) {
          return source.ToGetRequest();
        }

        /// <summary>
        /// Every descriptor here is the get message's, reused because the set types inherit from
        /// the get base classes.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] { 
                    new Tip.GetOnuLueFieldSelectors_IDField_PortFieldDescriptor(),
                    new Tip.GetOnuLueFieldSelectors_Response_FieldsCountFieldDescriptor(),
                    new Tip.GetOnuLueFieldSelectors_Response_FieldsFieldDescriptor()
                   };
        }

        /// <summary>
        /// Port is the only ID field; SetOnuLueFieldSelectorsRequest.SendResult checks that a
        /// successful reply echoes it.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            return new IFieldDescriptor[] { 
                    new Tip.GetOnuLueFieldSelectors_IDField_PortFieldDescriptor()
                   };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[] { 
                    new Tip.GetOnuLueFieldSelectors_IDField_PortFieldDescriptor(),
                    new Tip.GetOnuLueFieldSelectors_Response_FieldsCountFieldDescriptor(),
                    new Tip.GetOnuLueFieldSelectors_Response_FieldsFieldDescriptor()
                   };
        }

        /// <summary>
        /// The reply carries the port field alone, matching the set response class, whose Clone and
        /// ToGetRequest copy only the port.
        /// </summary>
        public override IEnumerable< IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] { 
                    new Tip.GetOnuLueFieldSelectors_IDField_PortFieldDescriptor()
                   };
        }

        #endregion

    }
    #endregion
}
