/*
 * Describes message 498 to the message framework: its request and response types, names, category,
 * the converters it offers and the fields it exposes. The converters wrap static helpers that
 * delegate to conversion methods on the Set request and response. The nested field descriptors
 * read and write fields by testing the parent's runtime type against the Get, Set and Delete
 * selector messages. That way one descriptor class serves all of them, and any other object gets
 * an ArgumentException.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class SetDomainSelectorsDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(SetDomainSelectorsRequest); } }
        public override Type ResponseType { get { return typeof(SetDomainSelectorsResponse); } }
        /// <summary>
        /// The converters below tag their targets with 497 and 499. 499 is the ID the Delete
        /// classes report.
        /// </summary>
        public override ushort MessageID { get { return 498; } }
        public override string ShortName { get { return "SetDomainSelectors"; } }
        public override string LongName { get { return "Set Domain Selectors"; } }
        public override string Description { get { return "Manage domain selector values independently"; } }
        public override ICategory Category { get { return Categories.Domain; } }

        /// <summary>
        /// Each call builds a new array that turns a Set request into a Get response or a Delete
        /// request. The number passed is 497 for the Get target and 499 for the Delete target.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetDomainSelectorsRequest, GetDomainSelectorsResponse>("To Get Domain Selectors Response", 497, new MessagePartConverter<SetDomainSelectorsRequest, GetDomainSelectorsResponse>(ToGetResponse)),
                    new MessageConverter<SetDomainSelectorsRequest, DeleteDomainSelectorsRequest>("To Delete Domain Selectors Request", 499, new MessagePartConverter<SetDomainSelectorsRequest, DeleteDomainSelectorsRequest>(ToDeleteRequest))
                };
            }
        }
        /// <summary>
        /// Mirrors the request converters for the Set response, pairing it with the Get request and
        /// the Delete response.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetDomainSelectorsResponse, GetDomainSelectorsRequest>("To Get Domain Selectors Request", 497, new MessagePartConverter<SetDomainSelectorsResponse, GetDomainSelectorsRequest>(ToGetRequest)),
                    new MessageConverter<SetDomainSelectorsResponse, DeleteDomainSelectorsResponse>("To Delete Domain Selectors Response", 499, new MessagePartConverter<SetDomainSelectorsResponse, DeleteDomainSelectorsResponse>(ToDeleteResponse))
                };
            }
        }

        /// <summary>
        /// These static helpers give MessagePartConverter its delegates. Each one passes the source
        /// straight to its own conversion method, so a null source throws there.
        /// </summary>
        private static GetDomainSelectorsResponse ToGetResponse(SetDomainSelectorsRequest source)
        {
            return source.ToGetResponse();
        }
        private static DeleteDomainSelectorsRequest ToDeleteRequest(SetDomainSelectorsRequest source)
        {
            return source.ToDeleteRequest();
        }
        private static GetDomainSelectorsRequest ToGetRequest(SetDomainSelectorsResponse source)
        {
            return source.ToGetRequest();
        }
        private static DeleteDomainSelectorsResponse ToDeleteResponse(SetDomainSelectorsResponse source)
        {
            return source.ToDeleteResponse();
        }

        /// <summary>
        /// The all-fields and request-fields sets hold the domain ID, the read-only count and the
        /// list. The ID and response sets hold only the domain ID.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new DomainIDIDFieldDescriptor(), new SelectorValuesCountResponseFieldDescriptor(), new SelectorValuesResponseFieldDescriptor() };
        }
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new DomainIDIDFieldDescriptor() };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new DomainIDIDFieldDescriptor(), new SelectorValuesCountResponseFieldDescriptor(), new SelectorValuesResponseFieldDescriptor() };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new DomainIDIDFieldDescriptor() };
        }

        /// <summary>
        /// Reads and writes DomainID on all six selector message types, choosing the cast through a
        /// chain of type tests.
        /// </summary>
        private class DomainIDIDFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName { get { return "DomainID"; } }
            public override string LongName { get { return "Domain I D"; } }
            public override string Description { get { return "Domain ID (user-defined)"; } }

            public override ushort GetValue(object parent)
            {
                // A null parent throws ArgumentNullException before any type test runs.
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent is GetDomainSelectorsRequest)
                    return ((GetDomainSelectorsRequest)parent).DomainID;
                if (parent is GetDomainSelectorsResponse)
                    return ((GetDomainSelectorsResponse)parent).DomainID;
                if (parent is SetDomainSelectorsRequest)
                    return ((SetDomainSelectorsRequest)parent).DomainID;
                if (parent is SetDomainSelectorsResponse)
                    return ((SetDomainSelectorsResponse)parent).DomainID;
                if (parent is DeleteDomainSelectorsRequest)
                    return ((DeleteDomainSelectorsRequest)parent).DomainID;
                if (parent is DeleteDomainSelectorsResponse)
                    return ((DeleteDomainSelectorsResponse)parent).DomainID;

                // Reached for any parent that is none of the six types, for example an unrelated
                // message.
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Uses the same type dispatch as GetValue and passes the value straight to each type's
            /// DomainID setter.
            /// </summary>
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent is GetDomainSelectorsRequest)
                    ((GetDomainSelectorsRequest)parent).DomainID = value;
                else if (parent is GetDomainSelectorsResponse)
                    ((GetDomainSelectorsResponse)parent).DomainID = value;
                else if (parent is SetDomainSelectorsRequest)
                    ((SetDomainSelectorsRequest)parent).DomainID = value;
                else if (parent is SetDomainSelectorsResponse)
                    ((SetDomainSelectorsResponse)parent).DomainID = value;
                else if (parent is DeleteDomainSelectorsRequest)
                    ((DeleteDomainSelectorsRequest)parent).DomainID = value;
                else if (parent is DeleteDomainSelectorsResponse)
                    ((DeleteDomainSelectorsResponse)parent).DomainID = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes SelectorValuesCount for the three types shown here that carry a selector list.
        /// DeleteDomainSelectorsResponse has no list and falls through to the ArgumentException.
        /// </summary>
        private class SelectorValuesCountResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName { get { return "SelectorValuesCount"; } }
            public override string LongName { get { return "Selector Values Count"; } }
            public override string Description { get { return "Number of elements in Selector Values"; } }
            /// <summary>
            /// The count follows the list, so it cannot be set and only GetValue is overridden.
            /// </summary>
            public override bool CanSetValue { get { return false; } }

            public override ushort GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // Each branch returns the message's own count property, which reflects the list's
                // current size.
                if (parent is GetDomainSelectorsResponse)
                    return ((GetDomainSelectorsResponse)parent).SelectorValuesCount;
                if (parent is SetDomainSelectorsRequest)
                    return ((SetDomainSelectorsRequest)parent).SelectorValuesCount;
                if (parent is DeleteDomainSelectorsRequest)
                    return ((DeleteDomainSelectorsRequest)parent).SelectorValuesCount;

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Gets and sets the whole selector list on the same three list-bearing types as the count
        /// descriptor.
        /// </summary>
        private class SelectorValuesResponseFieldDescriptor : FieldDescriptor<BoundedList<DomainSelectorValue>>
        {
            public override string ShortName { get { return "SelectorValues"; } }
            public override string LongName { get { return "Selector Values"; } }
            public override string Description { get { return "Selector values"; } }

            public override IListFieldInfo GetListInfo()
            {
                // Built anew on each call, with both nullable int arguments left null and a new
                // instance of this descriptor.
                return new ListFieldInfo<DomainSelectorValue>(default(int?), default(int?), new SelectorValuesResponseFieldDescriptor(), null);
            }
            public override BoundedList<DomainSelectorValue> GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent is GetDomainSelectorsResponse)
                    return ((GetDomainSelectorsResponse)parent).SelectorValues;
                if (parent is SetDomainSelectorsRequest)
                    return ((SetDomainSelectorsRequest)parent).SelectorValues;
                if (parent is DeleteDomainSelectorsRequest)
                    return ((DeleteDomainSelectorsRequest)parent).SelectorValues;

                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Assignment goes through each message's SelectorValues setter. On
            /// DeleteDomainSelectorsRequest, that setter throws for a null list or for one whose
            /// entry bounds differ from the current list.
            /// </summary>
            public override void SetValue(object parent, BoundedList<DomainSelectorValue> value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent is GetDomainSelectorsResponse)
                    ((GetDomainSelectorsResponse)parent).SelectorValues = value;
                else if (parent is SetDomainSelectorsRequest)
                    ((SetDomainSelectorsRequest)parent).SelectorValues = value;
                else if (parent is DeleteDomainSelectorsRequest)
                    ((DeleteDomainSelectorsRequest)parent).SelectorValues = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
