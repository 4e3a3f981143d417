/*
 * Registers the get-LUE-field-selectors message (ID 0x01CB) with the message framework. It gives
 * the request and response classes, the names, the OLT management category, the converters to the
 * Set message (0x01CC) and the exposed fields. Each converter points at a static method that
 * forwards to the conversion method on the message object. Only the response side has fields: a
 * read-only selector count and the selector list, both read from a Get response or a Set request
 * given as parent. This matches the request class, which carries no data. The getters return new
 * arrays and new descriptor instances on every call.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using Utilities;
using Utilities.Exceptions;

namespace Ixnedex.Host.Messages.Tip
{
    sealed class GetOltLueFieldSelectorsDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof (GetOltLueFieldSelectorsRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof (GetOltLueFieldSelectorsResponse); }
        }

        public override UInt16 MessageID
        {
            get { return 0x01CB; }
        }

        public override String ShortName
        {
            get { return "GetOltLueFieldSelectors"; }
        }

        public override String LongName
        {
            get { return "Get OLT LUE Field Selectors"; }
        }

        public override String Description
        {
            get { return "Changes the field selectors on the LUE of an OLT"; }
        }

        public override ICategory Category
        {
            get { return Categories.OltManagement; }
        }
        /// <summary>
        /// A Get request converts to a Set response. The request has no data, so the result is a
        /// default-constructed Set response.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]{
                    new MessageConverter<GetOltLueFieldSelectorsRequest, SetOltLueFieldSelectorsResponse>("To Set OLT LUE Field Selectors Response",
                                                                                                                    0x01CC,
                                                                                                                    ToSetResponse)
                };
            }
        }
        /// <summary>
        /// A Get response converts to a Set request that carries a clone of its selector list. A
        /// list that was read can therefore be sent back as a write.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]{
                    new MessageConverter<GetOltLueFieldSelectorsResponse, SetOltLueFieldSelectorsRequest>("To Set OLT LUE Field Selectors Request",
                                                                                                                    0x01CC,
                                                                                                                    ToSetRequest)
                };
            }
        }

        static SetOltLueFieldSelectorsResponse ToSetResponse(GetOltLueFieldSelectorsRequest source)
        {
            return source.ToSetResponse();
        }
        static SetOltLueFieldSelectorsRequest ToSetRequest(GetOltLueFieldSelectorsResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// These are the same two descriptors that GetResponseFields returns. No request fields are
        /// listed because the request packs no data.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{
                new FieldsCountResponseFieldDescriptor(),
                new FieldsResponseFieldDescriptor()
            };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{
                new FieldsCountResponseFieldDescriptor(),
                new FieldsResponseFieldDescriptor()
            };
        }
        /// <summary>
        /// Gives a read-only view of FieldsCount on a Get response or a Set request. CanSetValue is
        /// false and there is no SetValue override. On a Get response the count is derived from
        /// Fields.Count.
        /// </summary>
        sealed class FieldsCountResponseFieldDescriptor : FieldDescriptor<Byte>
        {
            public override String ShortName
            {
                get { return "FieldsCount"; }
            }

            public override String LongName
            {
                get { return "Fields Count"; }
            }

            public override String Description
            {
                get { return "Number of elements in Fields"; }
            }

            public override Boolean CanSetValue
            {
                get
                {
                    return false;
                }
            }

            /// <summary>
            /// The Get response test comes first, and a Set request is the only other accepted
            /// parent. Anything else throws ArgumentException.
            /// </summary>
            public override Byte GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltLueFieldSelectorsResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltLueFieldSelectorsResponse)parent).FieldsCount;
                if (parent != null && typeof(SetOltLueFieldSelectorsRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltLueFieldSelectorsRequest)parent).FieldsCount;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Gets or replaces the selector list on a Get response or a Set request.
        /// </summary>
        sealed class FieldsResponseFieldDescriptor : FieldDescriptor<BoundedList<OltFieldSelector>>
        {
            public override String ShortName
            {
                get { return "Fields"; }
            }

            public override String LongName
            {
                get { return "Fields"; }
            }

            public override String Description
            {
                get { return "LUE Field selectors"; }
            }
            /// <summary>
            /// Describes the element type OltFieldSelector and passes along a new instance of this
            /// descriptor. The other three arguments are null.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<OltFieldSelector>(null, null,
                                                                    new FieldsResponseFieldDescriptor(), null);
            }

            public override BoundedList<OltFieldSelector> GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltLueFieldSelectorsResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltLueFieldSelectorsResponse)parent).Fields;
                if (parent != null && typeof(SetOltLueFieldSelectorsRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltLueFieldSelectorsRequest)parent).Fields;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// On a Get response the assignment runs through its Fields setter. That setter throws
            /// on null or on a list whose entry bounds differ from the current list.
            /// </summary>
            public override void SetValue(Object parent, BoundedList<OltFieldSelector> value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltLueFieldSelectorsResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltLueFieldSelectorsResponse)parent).Fields = value;
                else if (parent != null && typeof(SetOltLueFieldSelectorsRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltLueFieldSelectorsRequest)parent).Fields = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
