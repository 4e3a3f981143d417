/*
 * Describes the Get Domain Selectors message to the message framework: which request and response
 * classes it uses, its ID and names, which fields belong to the request and the response, and how
 * a request or response can be turned into a Set or Delete counterpart. The descriptor class hands
 * out converters and field descriptors. The three field descriptor classes read and write single
 * properties on the request and response base classes. DomainID is the only identifier field and
 * appears on both sides, while the selector list and its count exist only on the response.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Manage domain selector values independently
    /// </summary>
    [CLSCompliant(false)]
    internal class GetDomainSelectorsDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Registers this descriptor under message ID 497 in the Domain category. It binds
        /// GetDomainSelectorsRequest and GetDomainSelectorsResponse as the pair, so a framework
        /// lookup by ID or by type reaches these classes and field lists.
        /// </summary>
        public GetDomainSelectorsDescriptor()
            : base(
               typeof(GetDomainSelectorsRequest),   // Request type
               typeof(GetDomainSelectorsResponse),  // Response type
               497,                                       // Message ID
               "GetDomainSelectors",                // DataID (internal name, language-independent)
               "Get Domain Selectors",             // Name for UI
               "Manage domain selector values independently", // Description
               Categories.Domain
               )
        {
        }

        /// <summary>
        /// Offers a GetDomainSelectorsRequest as the source for two targets, a Set response and a
        /// Delete response, tagged 498 and 499. Each getter call builds a new array and new
        /// converter objects. Adding a target means adding an entry here and a matching static
        /// adapter below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return
                    new IMessageConverter[]
                    {
                        new MessageConverter<GetDomainSelectorsRequest, SetDomainSelectorsResponse>("Set Domain Selectors Response", 498,
                            new MessagePartConverter<GetDomainSelectorsRequest, SetDomainSelectorsResponse>(ToSetResponse)),
                        new MessageConverter<GetDomainSelectorsRequest, DeleteDomainSelectorsResponse>("Delete Domain Selectors Response", 499,
                            new MessagePartConverter<GetDomainSelectorsRequest, DeleteDomainSelectorsResponse>(ToDeleteResponse)),
                    };
            }
        }
        /// <summary>
        /// Offers a read response as the source for a Set or Delete request, which supports a
        /// read-modify-write cycle. The response's ToSetRequest and ToDeleteRequest copy DomainID
        /// and clone SelectorValues, so editing the new request's list does not change the response
        /// it came from.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return
                    new IMessageConverter[]
                    {
                        new MessageConverter<GetDomainSelectorsResponse, SetDomainSelectorsRequest>("Set Domain Selectors Request", 498,
                            new MessagePartConverter<GetDomainSelectorsResponse, SetDomainSelectorsRequest>(ToSetRequest)),
                        new MessageConverter<GetDomainSelectorsResponse, DeleteDomainSelectorsRequest>("Delete Domain Selectors Request", 499,
                            new MessagePartConverter<GetDomainSelectorsResponse, DeleteDomainSelectorsRequest>(ToDeleteRequest)),
                    };
            }
        }
        /// <summary>
        /// This static adapter wraps the request's instance method so it fits the
        /// MessagePartConverter delegate. The resulting response carries only DomainID copied from
        /// the request.
        /// </summary>
        private static SetDomainSelectorsResponse ToSetResponse(GetDomainSelectorsRequest source)
        {
            return source.ToSetResponse();
        }
        private static DeleteDomainSelectorsResponse ToDeleteResponse(GetDomainSelectorsRequest source)
        {
            return source.ToDeleteResponse();
        }
        /// <summary>
        /// Passes straight through to the response's own conversion. A null source is not checked
        /// here and fails inside the call.
        /// </summary>
        private static SetDomainSelectorsRequest ToSetRequest(GetDomainSelectorsResponse source)
        {
            return source.ToSetRequest();
        }
        private static DeleteDomainSelectorsRequest ToDeleteRequest(GetDomainSelectorsResponse source)
        {
            return source.ToDeleteRequest();
        }

        /// <summary>
        /// Lists every field in the order DomainID, count, list, which matches GetResponseFields.
        /// Each call returns new descriptor instances, so callers should not compare them by
        /// reference.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetDomainSelectors_IDField_DomainIDFieldDescriptor(),
                    new GetDomainSelectors_Response_SelectorValuesCountFieldDescriptor(),
                    new GetDomainSelectors_Response_SelectorValuesFieldDescriptor(),
                };
        }

        /// <summary>
        /// DomainID is the only identifier field. SendResult in the request class checks that the
        /// reply's DomainID matches the value sent.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetDomainSelectors_IDField_DomainIDFieldDescriptor(),
                };
        }

        /// <summary>
        /// The request carries only the identifier, so a Get request needs no data fields beyond
        /// DomainID.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetDomainSelectors_IDField_DomainIDFieldDescriptor(),
                };
        }

        /// <summary>
        /// The response repeats DomainID alongside the selector data. This lets a response be
        /// matched to its request and converted to a Set or Delete request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetDomainSelectors_IDField_DomainIDFieldDescriptor(),
                    new GetDomainSelectors_Response_SelectorValuesCountFieldDescriptor(),
                    new GetDomainSelectors_Response_SelectorValuesFieldDescriptor(),
                };
        }
    }

    /// <summary>
    /// Get DomainSelectors ID Field DomainID FieldDescriptor
    /// </summary>
    internal class GetDomainSelectors_IDField_DomainIDFieldDescriptor : FieldDescriptor<UInt16, GetDomainSelectorsRequestBase, GetDomainSelectorsResponseBase>
    {
        /// <summary>
        /// Uses the three-type FieldDescriptor base with one GetValue/SetValue pair for each parent
        /// type. The same descriptor therefore reads and writes DomainID on both request and
        /// response objects.
        /// </summary>
        public GetDomainSelectors_IDField_DomainIDFieldDescriptor()
            : base(/* internalName */ "DomainID", /* DataName (UI) */ "Domain I D", /* Description */ "Domain ID (user-defined)")
        {
        }

        public override UInt16 GetValue(GetDomainSelectorsRequestBase parent)
        {
            return parent.DomainID;
        }

        public override void SetValue(GetDomainSelectorsRequestBase parent, UInt16 value)
        {
            parent.DomainID = value;
        }

        public override UInt16 GetValue(GetDomainSelectorsResponseBase parent)
        {
            return parent.DomainID;
        }

        public override void SetValue(GetDomainSelectorsResponseBase parent, UInt16 value)
        {
            parent.DomainID = value;
        }
    }

    /// <summary>
    /// Get DomainSelectors Response SelectorValuesCount FieldDescriptor
    /// </summary>
    internal class GetDomainSelectors_Response_SelectorValuesCountFieldDescriptor : FieldDescriptor<UInt16, GetDomainSelectorsResponseBase>
    {
        public GetDomainSelectors_Response_SelectorValuesCountFieldDescriptor()
            : base(/* internalName */ "SelectorValuesCount", /* DataName (UI) */ "Selector Values Count", /* Description */ "Number of elements in Selector Values")
        {
        }

        /// <summary>
        /// Returning false marks the count as read-only for the framework. A new count can only
        /// come from the response itself, never from a SetValue on this descriptor.
        /// </summary>
        public override Boolean CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override UInt16 GetValue(GetDomainSelectorsResponseBase parent)
        {
            return parent.SelectorValuesCount;
        }
    }

    /// <summary>
    /// Get DomainSelectors Response SelectorValues FieldDescriptor
    /// </summary>
    internal class GetDomainSelectors_Response_SelectorValuesFieldDescriptor : FieldDescriptor<BoundedList<DomainSelectorValue>, GetDomainSelectorsResponseBase>
    {
        public GetDomainSelectors_Response_SelectorValuesFieldDescriptor()
            : base(/* internalName */ "SelectorValues", /* DataName (UI) */ "Selector Values", /* Description */ "Selector values")
        {
        }

        /// <summary>
        /// Links the list to its count field by passing a count descriptor as the third argument.
        /// The other three arguments are left null.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<DomainSelectorValue>(null, null, new GetDomainSelectors_Response_SelectorValuesCountFieldDescriptor(), null);
        }

        public override BoundedList<DomainSelectorValue> GetValue(GetDomainSelectorsResponseBase parent)
        {
            return parent.SelectorValues;
        }

        /// <summary>
        /// Replaces the response's list reference outright instead of copying elements into the
        /// existing list.
        /// </summary>
        public override void SetValue(GetDomainSelectorsResponseBase parent, BoundedList<DomainSelectorValue> value)
        {
            parent.SelectorValues = value;
        }
    }
}
