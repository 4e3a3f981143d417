/*
 * Describes the SetOnuLueFieldSelectors message (ID 156) to the message framework and links it to
 * GetOnuLueFieldSelectors (ID 155). The request is built on the Get response base, and the
 * response is built on the Get request base. For that reason the field descriptors reused here
 * carry the GetOnuLueFieldSelectors_ prefix. The request carries Port, FieldsCount and Fields,
 * while the response carries only Port.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary> Descriptor for the SetOnuLueFieldSelectors message </summary>
    internal class SetOnuLueFieldSelectorsDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The 156 here matches the MessageID reported by the request and response classes for this
        /// message.
        /// </summary>
        public SetOnuLueFieldSelectorsDescriptor()
            : base(typeof(SetOnuLueFieldSelectorsRequest), typeof(SetOnuLueFieldSelectorsResponse), 156, "SetOnuLueFieldSelectors", "Set ONU LUE Field Selectors", "Changes the field selectors on the LUE of an ONU", Categories.OnuManagement)
        {
        }
        
        /// <summary> Gets the request message converters </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get 
            {
                // A set request converts into the Get response registered under ID 155, which has
                // the same field layout.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOnuLueFieldSelectorsRequest, GetOnuLueFieldSelectorsResponse>("Get ONU LUE Field Selectors Response", 155, ToGetResponse)
                };
            }
        }

        private static GetOnuLueFieldSelectorsResponse ToGetResponse(SetOnuLueFieldSelectorsRequest source)
        {
            // The new Get response receives a clone of Port and a clone of the Fields list, so
            // changing it leaves the source request untouched.
            return source.ToGetResponse();
        }
        
        /// <summary> Gets the response message converters </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get 
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOnuLueFieldSelectorsResponse, GetOnuLueFieldSelectorsRequest>("Get ONU LUE Field Selectors Request", 155, ToGetRequest)
                };
            }
        }

        private static GetOnuLueFieldSelectorsRequest ToGetRequest(SetOnuLueFieldSelectorsResponse source)
        {
            // Only a clone of Port is copied, because the response carries no selector list.
            return source.ToGetRequest();
        }

        /// <summary> Gets the fields </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Port comes first, then FieldsCount, then Fields.
            return new IFieldDescriptor[]
            {
                new GetOnuLueFieldSelectors_IDField_PortFieldDescriptor(), 
                new GetOnuLueFieldSelectors_Response_FieldsCountFieldDescriptor(), 
                new GetOnuLueFieldSelectors_Response_FieldsFieldDescriptor()
            };
        }

        /// <summary>Gets the fields that make up the "ID" of this message</summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Port is the ID field that SendResult checks between the request and a successful
            // response.
            return new IFieldDescriptor[]
            {
                new GetOnuLueFieldSelectors_IDField_PortFieldDescriptor()
            };
        }


        /// <summary>Gets the fields in the request part this message</summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // All three fields belong to the request, because it is the side that supplies the
            // selectors.
            return new IFieldDescriptor[]
            {
                new GetOnuLueFieldSelectors_IDField_PortFieldDescriptor(), 
                new GetOnuLueFieldSelectors_Response_FieldsCountFieldDescriptor(), 
                new GetOnuLueFieldSelectors_Response_FieldsFieldDescriptor()
            };
        }

        /// <summary>Gets the fields in the response part this message</summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response echoes only Port, which is the value the ID check compares.
            return new IFieldDescriptor[]
            {
                new GetOnuLueFieldSelectors_IDField_PortFieldDescriptor()
            };
        }
    }
}
