/*
 * Registers message 459 with the framework by tying the request and response types to the ID, the
 * display names and a category. It exposes two converters to message 460: a get request converts
 * to a set response, and a get response converts to a set request. It also lists the response's
 * fields for generic inspection through two field descriptors that read a
 * GetOltLueFieldSelectorsResponseBase. The count descriptor is read-only, and the list descriptor
 * names it as its length, so the count only changes when the list does.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetOltLueFieldSelectorsDescriptor: MessageDescriptor
    {
        public GetOltLueFieldSelectorsDescriptor() :
            base(typeof(GetOltLueFieldSelectorsRequest), typeof(GetOltLueFieldSelectorsResponse), 459, "GetOltLueFieldSelectors", "Get OLT LUE Field Selectors", "Changes the field selectors on the LUE of an OLT", Categories.OltManagement)
        {
        }

        /// <summary>
        /// Builds a new one-element array on every read; the converter delegates to
        /// GetOltLueFieldSelectorsRequest.ToSetResponse through the static adapter below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[1]
                {
                    new MessageConverter<GetOltLueFieldSelectorsRequest, SetOltLueFieldSelectorsResponse>("Set OLT LUE Field Selectors Response", 460, new MessagePartConverter<GetOltLueFieldSelectorsRequest, SetOltLueFieldSelectorsResponse>(ToSetResponse)),
                };
            }
        }
        /// <summary>
        /// Converts a received get response into set request 460 through ToSetRequest, which hands
        /// the set request a clone of the Fields list.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[1]
                {
                    new MessageConverter<GetOltLueFieldSelectorsResponse, SetOltLueFieldSelectorsRequest>("Set OLT LUE Field Selectors Request", 460, new MessagePartConverter<GetOltLueFieldSelectorsResponse, SetOltLueFieldSelectorsRequest>(ToSetRequest)),
                };
            }
        }

        /// <summary>
        /// Static adapters give the MessagePartConverter delegates a method group with the exact
        /// source and target types.
        /// </summary>
        private static SetOltLueFieldSelectorsResponse ToSetResponse(GetOltLueFieldSelectorsRequest source) { return source.ToSetResponse(); }
        private static SetOltLueFieldSelectorsRequest ToSetRequest(GetOltLueFieldSelectorsResponse source) { return source.ToSetRequest(); }

        /// <summary>
        /// The same two descriptors as GetResponseFields, because the request side has no fields;
        /// each call creates new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOltLueFieldSelectors_Response_FieldsCountFieldDescriptor(),
                new GetOltLueFieldSelectors_Response_FieldsFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOltLueFieldSelectors_Response_FieldsCountFieldDescriptor(),
                new GetOltLueFieldSelectors_Response_FieldsFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// The value is derived from the list length rather than stored, so it cannot drift from
    /// Fields.
    /// </summary>
    internal class GetOltLueFieldSelectors_Response_FieldsCountFieldDescriptor : FieldDescriptor<byte, GetOltLueFieldSelectorsResponseBase>
    {
        public GetOltLueFieldSelectors_Response_FieldsCountFieldDescriptor() :
            base("FieldsCount", "Fields Count", "Number of elements in Fields")
        {
        }

        /// <summary>
        /// False because FieldsCount has no setter; the count changes only by changing the list.
        /// </summary>
        public override bool CanSetValue
        {
            get { return false; }
        }

        public override byte GetValue(GetOltLueFieldSelectorsResponseBase parent) { return parent.FieldsCount; }
    }

    internal class GetOltLueFieldSelectors_Response_FieldsFieldDescriptor : FieldDescriptor<BoundedList<OltFieldSelector>, GetOltLueFieldSelectorsResponseBase>
    {
        public GetOltLueFieldSelectors_Response_FieldsFieldDescriptor() :
            base("Fields", "Fields", "LUE Field selectors")
        {
        }

        /// <summary>
        /// Passing the count descriptor links FieldsCount to this list as its length.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<OltFieldSelector>(null, null,
                new GetOltLueFieldSelectors_Response_FieldsCountFieldDescriptor(),
                null
                );
        }

        public override BoundedList<OltFieldSelector> GetValue(GetOltLueFieldSelectorsResponseBase parent) { return parent.Fields; }

        /// <summary>
        /// Assigns through the Fields property, so null and lists whose MinimumEntries or
        /// MaximumEntries differ from the current list are rejected there.
        /// </summary>
        public override void SetValue(GetOltLueFieldSelectorsResponseBase parent, BoundedList<OltFieldSelector> value) { parent.Fields = value; }
    }
}
