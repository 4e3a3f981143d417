/*
 * Describes the Get Domain Version 1 exchange to the message framework: which request and response
 * types pair up, the message id, display names and category, and which field descriptors expose
 * each part of the message. The converters turn a get request into a set response and a get
 * response into a set request by delegating to the message classes' own conversion methods. Every
 * property and method here builds fresh arrays and descriptor instances on each call, so callers
 * share no state.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    #region MessageDescriptor
    
    internal class GetDomainVersion1Descriptor : MessageDescriptor
    {
        /// <summary>
        /// 0x017B is 379, the same value both message classes return as their MessageID, so this
        /// descriptor and those classes must change together.
        /// </summary>
        public GetDomainVersion1Descriptor() : base(typeof(GetDomainVersion1Request), typeof(GetDomainVersion1Response), 0x017B, 
            "GetDomainVersion1", "Get Domain Version 1", "Manage user-defined domains", Categories.Domain)
        {}

        /// <summary>
        /// Holds one converter, from a get request to a set response under id 0x017C; ToSetResponse
        /// copies only Id, the only field this descriptor lists for the request.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return (new IMessageConverter[] { 
				new MessageConverter<GetDomainVersion1Request,SetDomainVersion1Response>("Set Domain Version 1 Response", 0x017C, ToSetResponse),
			}); }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return (new IMessageConverter[] { 
				new MessageConverter<GetDomainVersion1Response,SetDomainVersion1Request>("Set Domain Version 1 Request", 0x017C, ToSetRequest),
			}); }
        }
        
        private static SetDomainVersion1Response ToSetResponse(GetDomainVersion1Request source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// The conversion copies Id, SelectorType and Flags, clones SelectorValues,
        /// DownstreamRules, UpstreamRules and MulticastLinks, and leaves out UsageCount, which is
        /// defined only on the get response.
        /// </summary>
        private static SetDomainVersion1Request ToSetRequest(GetDomainVersion1Response source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Lists UsageCount first, while GetResponseFields lists it last, so code that relies on
        /// field order sees different sequences from the two methods.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return (new IFieldDescriptor[] { 
                new GetDomainVersion1_Response_UsageCountFieldDescriptor(),
                new SetDomainVersion1_IDField_IdFieldDescriptor(),
                new SetDomainVersion1_Request_SelectorTypeFieldDescriptor(),
                new SetDomainVersion1_Request_SelectorValuesCountFieldDescriptor(),
                new SetDomainVersion1_Request_SelectorValuesFieldDescriptor(),
                new SetDomainVersion1_Request_FlagsFieldDescriptor(),
                new SetDomainVersion1_Request_DownstreamRulesCountFieldDescriptor(),
                new SetDomainVersion1_Request_DownstreamRulesFieldDescriptor(),
                new SetDomainVersion1_Request_UpstreamRulesCountFieldDescriptor(),
                new SetDomainVersion1_Request_UpstreamRulesFieldDescriptor(),
                new SetDomainVersion1_Request_MulticastLinksCountFieldDescriptor(),
                new SetDomainVersion1_Request_MulticastLinksFieldDescriptor()
            });
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return (new IFieldDescriptor[] { 
                new SetDomainVersion1_IDField_IdFieldDescriptor()
            });
        }

        /// <summary>
        /// Only the Id descriptor, matching the get request, whose Pack and Clone handle nothing
        /// beyond the Id inherited from its base.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return (new IFieldDescriptor[] { 
                new SetDomainVersion1_IDField_IdFieldDescriptor()
            });
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return (new IFieldDescriptor[] { 
                new SetDomainVersion1_IDField_IdFieldDescriptor(),
                new SetDomainVersion1_Request_SelectorTypeFieldDescriptor(),
                new SetDomainVersion1_Request_SelectorValuesCountFieldDescriptor(),
                new SetDomainVersion1_Request_SelectorValuesFieldDescriptor(),
                new SetDomainVersion1_Request_FlagsFieldDescriptor(),
                new SetDomainVersion1_Request_DownstreamRulesCountFieldDescriptor(),
                new SetDomainVersion1_Request_DownstreamRulesFieldDescriptor(),
                new SetDomainVersion1_Request_UpstreamRulesCountFieldDescriptor(),
                new SetDomainVersion1_Request_UpstreamRulesFieldDescriptor(),
                new SetDomainVersion1_Request_MulticastLinksCountFieldDescriptor(),
                new SetDomainVersion1_Request_MulticastLinksFieldDescriptor(),
                new GetDomainVersion1_Response_UsageCountFieldDescriptor()
            });
        }
    }
    #endregion MessageDescriptor

    #region Response FieldDescriptors

    /// <summary>
    /// Typed with the concrete response class alone because UsageCount is declared there rather
    /// than on a shared base, so it cannot apply to a request.
    /// </summary>
    internal class GetDomainVersion1_Response_UsageCountFieldDescriptor : FieldDescriptor<ushort, GetDomainVersion1Response>
    {
        public GetDomainVersion1_Response_UsageCountFieldDescriptor()
            : base("UsageCount", "Usage Count", "Usage count (included oly in the get response)")
        { }

        public override ushort GetValue(GetDomainVersion1Response parent)
        {
            return parent.UsageCount;
        }

        /// <summary>
        /// Writes through the UsageCount property, which raises PropertyChanged only when the new
        /// value differs from the current one.
        /// </summary>
        public override void SetValue(GetDomainVersion1Response parent, ushort value)
        {
            parent.UsageCount = value;
        }
    }
    #endregion
}
