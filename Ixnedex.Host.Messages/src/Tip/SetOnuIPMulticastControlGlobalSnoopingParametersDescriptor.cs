/*
 * Describes the Set ONU IP Multicast Control Global Snooping Parameters message pair to the
 * message framework. It gives the request and response types, message ID 0x01B1, display names and
 * the Igmp category. It also supplies converters to the matching Get messages under ID 0x01B0. The
 * request side lists the Onu ID field plus five snooping parameters, while the response side lists
 * only Onu. The converters hold no logic of their own; they call the instance methods
 * ToGetResponse and ToGetRequest on the message being converted. Each property and method returns
 * freshly built arrays and descriptor instances, so callers never share one list.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    #region Descriptor
    internal class SetOnuIPMulticastControlGlobalSnoopingParametersDescriptor : MessageDescriptor
    {
        /// <summary>
        /// 0x01B1 is the Set ID, and the converters below use 0x01B0 for the Get pair. The two IDs
        /// differ by one, just as 0x013A and 0x0139 do for ONU bridging.
        /// </summary>
        public SetOnuIPMulticastControlGlobalSnoopingParametersDescriptor()
            :base(typeof(SetOnuIPMulticastControlGlobalSnoopingParametersRequest), 
                  typeof(SetOnuIPMulticastControlGlobalSnoopingParametersResponse),
                  0x01B1, // MessageID,
                  "SetOnuIPMulticastControlGlobalSnoopingParameters",
                  "Set ONU IP Multicast Control Global Snooping Parameters",
                  @"Manage extended ONU IP multicast snooping parameters",
                  Categories.Igmp)
        {

        }

        #region Converters 
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Maps a Set request to a Get response through the request's ToGetResponse; the
                // field copying happens in the message class, not here.
                return new IMessageConverter[]
                    {
                        // Converters for notification messages - supporting conversion between Solicited Requests and unsolicited response messages (eg. fake unsolicited messages from the ONU)
                        new MessageConverter<SetOnuIPMulticastControlGlobalSnoopingParametersRequest,
                                                         GetOnuIPMulticastControlGlobalSnoopingParametersResponse>(
                                                            "Get ONU IP Multicast Control Global Snooping Parameters Response",
                                                            0x01B0, // MessageID
                                                            new MessagePartConverter<
                                                                    SetOnuIPMulticastControlGlobalSnoopingParametersRequest,
                                                                    GetOnuIPMulticastControlGlobalSnoopingParametersResponse
                                                                >(ToGetResponse)
                                                         ),
                    };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Maps a Set response to a Get request through the response's ToGetRequest; this
                // is the only response converter.
                return new IMessageConverter[] {
                        // Converters for notification messages - supporting conversion between Solicited Response and unsolicited request messages (eg. fake unsolicited messages to the ONU)
                        new MessageConverter<SetOnuIPMulticastControlGlobalSnoopingParametersResponse,
                                                         GetOnuIPMulticastControlGlobalSnoopingParametersRequest>(
                                                            "Get ONU IP Multicast Control Global Snooping Parameters Request",
                                                            0x01B0, // MessageID
                                                            new MessagePartConverter<
                                                                    SetOnuIPMulticastControlGlobalSnoopingParametersResponse,
                                                                    GetOnuIPMulticastControlGlobalSnoopingParametersRequest
                                                                >(ToGetRequest)
                                                         ),
                    };
            }
        }

        /// <summary>
        /// Forwarding wrapper that lets the instance method be handed to MessagePartConverter as a
        /// static method group.
        /// </summary>
        private static GetOnuIPMulticastControlGlobalSnoopingParametersResponse ToGetResponse(SetOnuIPMulticastControlGlobalSnoopingParametersRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOnuIPMulticastControlGlobalSnoopingParametersRequest ToGetRequest(SetOnuIPMulticastControlGlobalSnoopingParametersResponse source)
        {
            return source.ToGetRequest();
        }
        #endregion Converters

        #region Fields
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Six descriptors: the Onu ID field followed by robustness count, last member query
            // count, fast leave flag, IGMP/MLD mode and options.
            return new IFieldDescriptor[] 
			{
			    new GetOnuIPMulticastControlGlobalSnoopingParameters_IDField_OnuFieldDescriptor(),
                new GetOnuIPMulticastControlGlobalSnoopingParameters_Response_RobustnessCountFieldDescriptor(),
                new GetOnuIPMulticastControlGlobalSnoopingParameters_Response_LastMemberQueryCountFieldDescriptor(),
                new GetOnuIPMulticastControlGlobalSnoopingParameters_Response_FastLeaveEnabledFieldDescriptor(),
                new GetOnuIPMulticastControlGlobalSnoopingParameters_Response_IgmpMldModeFieldDescriptor(),
                new GetOnuIPMulticastControlGlobalSnoopingParameters_Response_OptionsFieldDescriptor()
			};
        }
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Onu is the only ID field, and it is also the only field listed for the response.
            return new IFieldDescriptor[] 
			{
				new GetOnuIPMulticastControlGlobalSnoopingParameters_IDField_OnuFieldDescriptor()
			};
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request carries every field, in the same order as GetAllFields, with Onu first.
            return new IFieldDescriptor[] 
			{
				new GetOnuIPMulticastControlGlobalSnoopingParameters_IDField_OnuFieldDescriptor(),
                new GetOnuIPMulticastControlGlobalSnoopingParameters_Response_RobustnessCountFieldDescriptor(),
                new GetOnuIPMulticastControlGlobalSnoopingParameters_Response_LastMemberQueryCountFieldDescriptor(),
                new GetOnuIPMulticastControlGlobalSnoopingParameters_Response_FastLeaveEnabledFieldDescriptor(),
                new GetOnuIPMulticastControlGlobalSnoopingParameters_Response_IgmpMldModeFieldDescriptor(),
                new GetOnuIPMulticastControlGlobalSnoopingParameters_Response_OptionsFieldDescriptor()
			};
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response lists only Onu, so no snooping parameter is described on the response
            // side.
            return new IFieldDescriptor[] 
			{
				new GetOnuIPMulticastControlGlobalSnoopingParameters_IDField_OnuFieldDescriptor()
			};
        }
        #endregion Method Fields
    }
    #endregion Descriptor
}
