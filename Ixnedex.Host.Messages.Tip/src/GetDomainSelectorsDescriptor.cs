/*
 * Describes the GetDomainSelectors message to the message framework: its request and response
 * types, message ID, names, category, the fields it carries, and converters to the related Set and
 * Delete messages. Nested field descriptors read and write DomainID, the selector list and its
 * count on whichever message class holds them, choosing the class by runtime type checks. The
 * request carries only DomainID, while the response adds the count and the list, so the field
 * groups returned below differ. Converters pair messages by shape: the Get request maps to the Set
 * and Delete responses, and the Get response maps to the Set and Delete requests, each delegating
 * to a conversion method on the source message.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds no state of its own; every member returns either a constant or a newly built object.
    /// </summary>
    sealed class GetDomainSelectorsDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get
            {
                return typeof(GetDomainSelectorsRequest);
            }
        }

        public override Type ResponseType
        {
            get
            {
                return typeof(GetDomainSelectorsResponse);
            }
        }

        public override ushort MessageID
        {
            get
            {
                return 0x1f1;
            }
        }

        public override string ShortName
        {
            get
            {
                return "GetDomainSelectors";
            }
        }

        public override string LongName
        {
            get
            {
                return "Get Domain Selectors";
            }
        }

        public override string Description
        {
            get
            {
                return "Manage domain selector values independently";
            }
        }

        public override ICategory Category
        {
            get
            {
                return Categories.Domain;
            }
        }

        /// <summary>
        /// One descriptor serves DomainID on all six Get, Set and Delete request and response
        /// classes, so a caller can hand it any of those messages.
        /// </summary>
        private sealed class DomainIDIDFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get
                {
                    return "DomainID";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Domain I D";
                }
            }

            public override string Description
            {
                get
                {
                    return "Domain ID (user-defined)";
                }
            }

            /// <summary>
            /// Tests the parent's runtime type in a fixed order and casts. A null parent throws
            /// ArgumentNullException, and any other type throws ArgumentException instead of
            /// returning a default.
            /// </summary>
            public override ushort GetValue(object parent)
            {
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
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Repeats GetValue's type checks so reading and writing accept the same six classes.
            /// On SetDomainSelectorsRequest the DomainID setter stores the value with no range
            /// check, so any ushort from 0 to 65535 is accepted.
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
        /// Exposes the selector list's element count, but only on the three message classes that
        /// carry that list.
        /// </summary>
        private sealed class SelectorValuesCountResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get
                {
                    return "SelectorValuesCount";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Selector Values Count";
                }
            }

            public override string Description
            {
                get
                {
                    return "Number of elements in Selector Values";
                }
            }

            /// <summary>
            /// The count is derived from the list, so it cannot be set. On
            /// SetDomainSelectorsRequest, SelectorValuesCount returns SelectorValues.Count cast to
            /// ushort; a list of three entries reads back as 3, and changing the count means
            /// changing the list.
            /// </summary>
            public override bool CanSetValue
            {
                get
                {
                    return false;
                }
            }

            /// <summary>
            /// Only three parent types are valid here. Passing a GetDomainSelectorsRequest, which
            /// carries no list, throws ArgumentException.
            /// </summary>
            public override ushort GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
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
        /// Accessor for the selector list itself. On SetDomainSelectorsRequest, Pack writes the
        /// count and then each element, and Unpack reads the count and then that many
        /// DomainSelectorValue records; for example, a count of 2 leads to two element Unpack
        /// calls.
        /// </summary>
        private sealed class SelectorValuesResponseFieldDescriptor : FieldDescriptor<BoundedList<DomainSelectorValue>>
        {
            public override string ShortName
            {
                get
                {
                    return "SelectorValues";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Selector Values";
                }
            }

            public override string Description
            {
                get
                {
                    return "Selector values";
                }
            }

            /// <summary>
            /// The count field passed here is SelectorValuesCount, which holds the length of this
            /// list.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<DomainSelectorValue>(null, null, new SelectorValuesCountResponseFieldDescriptor(), null);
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
            /// On SetDomainSelectorsRequest, assignment goes through a setter that throws
            /// ArgumentNullException for null. It throws ArgumentException if the new list's
            /// MinimumEntries or MaximumEntries differ from those of the current list.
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

        /// <summary>
        /// Turns a Get request, which holds only DomainID, into the Set and Delete responses. On
        /// the Set side the response likewise holds just DomainID. The value 498 matches the
        /// MessageID that SetDomainSelectorsRequest and SetDomainSelectorsResponse report.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
					new MessageConverter<GetDomainSelectorsRequest, SetDomainSelectorsResponse>("To Set Domain Selectors Response", 498, ToSetResponse),
					new MessageConverter<GetDomainSelectorsRequest, DeleteDomainSelectorsResponse>("To Delete Domain Selectors Response", 499, ToDeleteResponse)
				};
            }
        }

        /// <summary>
        /// Goes the other way in shape: the Get response, which holds DomainID and the selector
        /// list, becomes a Set or Delete request, and those requests carry DomainID plus a list.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
					new MessageConverter<GetDomainSelectorsResponse, SetDomainSelectorsRequest>("To Set Domain Selectors Request", 498, ToSetRequest),
					new MessageConverter<GetDomainSelectorsResponse, DeleteDomainSelectorsRequest>("To Delete Domain Selectors Request", 499, ToDeleteRequest)
				};
            }
        }

        /// <summary>
        /// These helpers only delegate to a conversion method on the source message. As an example
        /// of such a method, SetDomainSelectorsRequest.ToGetResponse copies DomainID and a clone of
        /// the list.
        /// </summary>
        private static SetDomainSelectorsResponse ToSetResponse(GetDomainSelectorsRequest source)
        {
            return source.ToSetResponse();
        }

        private static DeleteDomainSelectorsResponse ToDeleteResponse(GetDomainSelectorsRequest source)
        {
            return source.ToDeleteResponse();
        }

        private static SetDomainSelectorsRequest ToSetRequest(GetDomainSelectorsResponse source)
        {
            return source.ToSetRequest();
        }

        private static DeleteDomainSelectorsRequest ToDeleteRequest(GetDomainSelectorsResponse source)
        {
            return source.ToDeleteRequest();
        }

        /// <summary>
        /// Builds new descriptor instances on every call, so no descriptor object is shared between
        /// callers. The result matches GetResponseFields because the response carries every field
        /// the request does.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
				new DomainIDIDFieldDescriptor(),
				new SelectorValuesCountResponseFieldDescriptor(),
				new SelectorValuesResponseFieldDescriptor()
			};
        }

        /// <summary>
        /// DomainID is the only identifying field. SetDomainSelectorsRequest.SendResult checks the
        /// same field and throws IDFieldMismatchException when a successful response's DomainID
        /// differs from the request's.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new DomainIDIDFieldDescriptor() };
        }

        /// <summary>
        /// The request carries nothing but the DomainID to look up.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new DomainIDIDFieldDescriptor() };
        }

        /// <summary>
        /// The response echoes DomainID and adds the count and the list, in the same order that
        /// SetDomainSelectorsRequest.Pack writes them: DomainID, count, then the elements.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
				new DomainIDIDFieldDescriptor(),
				new SelectorValuesCountResponseFieldDescriptor(),
				new SelectorValuesResponseFieldDescriptor()
			};
        }
    }
}
