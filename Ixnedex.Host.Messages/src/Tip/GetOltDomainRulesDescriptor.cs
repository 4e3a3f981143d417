/*
 * Describes message 402 to the message framework: which request and response types it uses, how
 * they convert into the related Set and Delete messages, and which field descriptors expose their
 * data. The descriptor class builds a new array of converters or field descriptors on each call.
 * Each field descriptor class reads and writes one property on the request or response base type.
 * DomainId appears in every field list, as the one ID field shared by request and response.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    class GetOltDomainRulesDescriptor : MessageDescriptor
    {

        /// <summary>
        /// The 402 passed here is the same value that GetOltDomainRulesRequest and
        /// GetOltDomainRulesResponse return as their IMessagePart.MessageID.
        /// </summary>
        public GetOltDomainRulesDescriptor() :
            base(typeof(GetOltDomainRulesRequest), typeof(GetOltDomainRulesResponse),
            402,
            "GetOltDomainRules",
            "Get OLT Domain Rules",
            "Manage global rules per domain",
            Categories.Classification)
        { }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each converter turns a Get request into a Set or Delete response (IDs 403 and
                // 404) through the static helpers below, which call the request's own
                // ToSetResponse and ToDeleteResponse, so only DomainId carries over.
                IMessageConverter[] requestConverters =
{
new MessageConverter<GetOltDomainRulesRequest, SetOltDomainRulesResponse>("Set OLT Domain Rules Response", 403, ToSetResponse), 
new MessageConverter<GetOltDomainRulesRequest, DeleteOltDomainRulesResponse>("Delete OLT Domain Rules Response", 404, ToDeleteResponse), 
                };

                return requestConverters;
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The reverse direction: a Get response becomes a Set or Delete request. Here
                // every response field is copied and the three lists are cloned, so the new
                // request can be edited without touching the response it came from.
                IMessageConverter[] responseConverters =
{
new MessageConverter<GetOltDomainRulesResponse, SetOltDomainRulesRequest>("Set OLT Domain Rules Request", 403, ToSetRequest), 
new MessageConverter<GetOltDomainRulesResponse, DeleteOltDomainRulesRequest>("Delete OLT Domain Rules Request", 404, ToDeleteRequest), 
                };

                return responseConverters;
            }
        }

        /// <summary>
        /// Static wrappers passed as method groups to the converters above; the copying itself is
        /// done by the message classes.
        /// </summary>
        static SetOltDomainRulesResponse ToSetResponse(GetOltDomainRulesRequest source)
        {
            return source.ToSetResponse();
        }
        static DeleteOltDomainRulesResponse ToDeleteResponse(GetOltDomainRulesRequest source)
        {
            return source.ToDeleteResponse();
        }
        static SetOltDomainRulesRequest ToSetRequest(GetOltDomainRulesResponse source)
        {
            return source.ToSetRequest();
        }
        static DeleteOltDomainRulesRequest ToDeleteRequest(GetOltDomainRulesResponse source)
        {
            return source.ToDeleteRequest();
        }


        /// <summary>
        /// Returns the same eight descriptors as GetResponseFields, DomainId first. The request
        /// holds only DomainId, so this list already covers every field of both messages.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] fields =
            {
new GetOltDomainRules_IDField_DomainIdFieldDescriptor(),
new GetOltDomainRules_Response_FlagsFieldDescriptor(),
new GetOltDomainRules_Response_DownstreamRulesCountFieldDescriptor(),
new GetOltDomainRules_Response_DownstreamRulesFieldDescriptor(),
new GetOltDomainRules_Response_UpstreamRulesCountFieldDescriptor(),
new GetOltDomainRules_Response_UpstreamRulesFieldDescriptor(),
new GetOltDomainRules_Response_MulticastLinksCountFieldDescriptor(),
new GetOltDomainRules_Response_MulticastLinksFieldDescriptor(),
};
            return fields;
        }

        /// <summary>
        /// DomainId is the only ID field, and it is the same field that SendResult in
        /// GetOltDomainRulesRequest compares between request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] fields =
            {
new GetOltDomainRules_IDField_DomainIdFieldDescriptor(),
        };

            return fields;
        }

        /// <summary>
        /// The request carries nothing but the domain ID, so its field list is that one descriptor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] fields = 
            {
                new GetOltDomainRules_IDField_DomainIdFieldDescriptor(), 
                              };

            return fields;
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] fields =
            {
new GetOltDomainRules_IDField_DomainIdFieldDescriptor(),
new GetOltDomainRules_Response_FlagsFieldDescriptor(),
new GetOltDomainRules_Response_DownstreamRulesCountFieldDescriptor(),
new GetOltDomainRules_Response_DownstreamRulesFieldDescriptor(),
new GetOltDomainRules_Response_UpstreamRulesCountFieldDescriptor(),
new GetOltDomainRules_Response_UpstreamRulesFieldDescriptor(),
new GetOltDomainRules_Response_MulticastLinksCountFieldDescriptor(),
new GetOltDomainRules_Response_MulticastLinksFieldDescriptor(),
        };

            return fields;
        }
    }

    #region ID Fields

    #region Parent Type GetOltDomainRulesRequestBase

    /// <summary>
    /// Generic over both the request and the response base types, so one descriptor reads and
    /// writes DomainId on either side of the exchange.
    /// </summary>
    class GetOltDomainRules_IDField_DomainIdFieldDescriptor :
        FieldDescriptor<UInt16, GetOltDomainRulesRequestBase, GetOltDomainRulesResponseBase>
    {
        public GetOltDomainRules_IDField_DomainIdFieldDescriptor()
            : base("DomainId", "Domain ID", "Domain ID to manage")
        { }

        public override UInt16 GetValue(GetOltDomainRulesRequestBase parent)
        {
            return parent.DomainId;
        }

        public override void SetValue(GetOltDomainRulesRequestBase parent, UInt16 value)
        {
            parent.DomainId = value;
        }

        public override UInt16 GetValue(GetOltDomainRulesResponseBase parent)
        {
            return parent.DomainId;
        }

        public override void SetValue(GetOltDomainRulesResponseBase parent, UInt16 value)
        {
            parent.DomainId = value;
        }
    }

    #endregion

    #endregion

    #region Response Fields

    /// <summary>
    /// Bound only to the response base type, since the Get request carries no flags.
    /// </summary>
    class GetOltDomainRules_Response_FlagsFieldDescriptor :
        FieldDescriptor<OltGlobalRulesFlags, GetOltDomainRulesResponseBase>
    {
        public GetOltDomainRules_Response_FlagsFieldDescriptor()
            : base("Flags", "Flags", "Global flags")
        { }

        public override OltGlobalRulesFlags GetValue(GetOltDomainRulesResponseBase parent)
        {
            return parent.Flags;
        }

        public override void SetValue(GetOltDomainRulesResponseBase parent, OltGlobalRulesFlags value)
        {
            parent.Flags = value;
        }
    }


    class GetOltDomainRules_Response_DownstreamRulesCountFieldDescriptor :
        FieldDescriptor<byte, GetOltDomainRulesResponseBase>
    {
        public GetOltDomainRules_Response_DownstreamRulesCountFieldDescriptor()
            : base("DownstreamRulesCount", "Downstream Rules Count", "Number of elements in Downstream Rules")
        { }

        /// <summary>
        /// CanSetValue is false and only GetValue is overridden, so through this descriptor the
        /// count can be read but not written.
        /// </summary>
        public override bool CanSetValue { get { return false; } }

        public override Byte GetValue(GetOltDomainRulesResponseBase parent)
        {
            return parent.DownstreamRulesCount;
        }
    }

    class GetOltDomainRules_Response_DownstreamRulesFieldDescriptor :
        FieldDescriptor<BoundedList<OltRuleEntry>, GetOltDomainRulesResponseBase>
    {
        public GetOltDomainRules_Response_DownstreamRulesFieldDescriptor()
            : base("DownstreamRules", "Downstream Rules", "Downstream domain filter rules")
        { }

        /// <summary>
        /// Builds the list metadata anew on each call. It passes 16, a new DownstreamRulesCount
        /// descriptor and null for the other two arguments, which links DownstreamRules to its
        /// count field above.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<OltRuleEntry>(null, 16,
                new GetOltDomainRules_Response_DownstreamRulesCountFieldDescriptor(), null);
        }

        public override BoundedList<OltRuleEntry> GetValue(GetOltDomainRulesResponseBase parent)
        {
            return parent.DownstreamRules;
        }

        /// <summary>
        /// Replaces the whole list reference on the response rather than editing its entries.
        /// </summary>
        public override void SetValue(GetOltDomainRulesResponseBase parent, BoundedList<OltRuleEntry> value)
        {
            parent.DownstreamRules = value;
        }
    }


    #endregion

}
