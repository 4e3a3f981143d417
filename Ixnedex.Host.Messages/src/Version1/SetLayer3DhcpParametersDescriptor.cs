using System;
using System.Collections.Generic;
using System.Linq;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Set Layer 3 DHCP Parameters
    /// </summary>
    internal class SetLayer3DhcpParametersDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Constructor for the SetLayer3DhcpParametersDescriptor
        /// </summary>
        public SetLayer3DhcpParametersDescriptor()
            : base(
                typeof(SetLayer3DhcpParametersRequest),
                typeof(SetLayer3DhcpParametersResponse),
                (UInt16)167, // MessageID
                "SetLayer3DhcpParameters",
                "Set Layer 3 DHCP Parameters",
                "OLT L3/DHCP parameters",
                Categories.Layer3)
        {
        }

        /// <summary>
        /// List of converters from SetLayer3DhcpParametersRequest to other messages
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // Maps a Set request to the matching Get response, message ID 166, so editing tools
            // can turn one message into the other.
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetLayer3DhcpParametersRequest, GetLayer3DhcpParametersResponse>("Get Layer 3 DHCP Parameters Response", (UInt16)(166), new MessagePartConverter<SetLayer3DhcpParametersRequest, GetLayer3DhcpParametersResponse>(ToGetResponse)),
                };
            }
        }

        /// <summary>
        /// List of converters from SetLayer3DhcpParametersResponse to other messages
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            // Maps the empty Set response to the parameterless Get request, also ID 166.
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetLayer3DhcpParametersResponse, GetLayer3DhcpParametersRequest>("Get Layer 3 DHCP Parameters Request", (UInt16)(166), new MessagePartConverter<SetLayer3DhcpParametersResponse, GetLayer3DhcpParametersRequest>(ToGetRequest)),
                };
            }
        }

        #region Request/Response converters
        /// <summary>
        /// Static adapters let the converters refer to the instance conversion methods as
        /// delegates.
        /// </summary>
        private static GetLayer3DhcpParametersResponse ToGetResponse(SetLayer3DhcpParametersRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetLayer3DhcpParametersRequest ToGetRequest(SetLayer3DhcpParametersResponse source)
        {
            return source.ToGetRequest();
        }
        #endregion

        /// <summary>
        /// List of all fields of the SetLayer3DhcpParametersRequest and SetLayer3DhcpParametersResponse classes
        /// </summary>
        /// <remarks>
        /// The fields from the request and from the response are grouped together, because
        /// the fields are identical in the request and response, they have the same name,
        /// and therefore should have the same access from a GUI point of view.
        /// To avoid duplication of code, these fields are grouped together.
        /// </remarks>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Reuses the Get-response field descriptors, because the Set request has the same
            // fields in the same order.
            return new IFieldDescriptor[]
            {
                new GetLayer3DhcpParameters_Response_ModeFieldDescriptor(),
                new GetLayer3DhcpParameters_Response_MaxLearnedIpsFieldDescriptor(),
                new GetLayer3DhcpParameters_Response_TimerIntervalFieldDescriptor(),
                new GetLayer3DhcpParameters_Response_RespTimerTicksFieldDescriptor(),
                new GetLayer3DhcpParameters_Response_ArpRetryTicksFieldDescriptor(),
                new GetLayer3DhcpParameters_Response_RelayAgentSaFieldDescriptor(),
                new GetLayer3DhcpParameters_Response_MaxLeaseTimeFieldDescriptor(),
                new GetLayer3DhcpParameters_Response_ExtendedOptionsFieldDescriptor(),
                new GetLayer3DhcpParameters_Response_ReservedFieldDescriptor()
            };
        }

        /// <summary>
        /// List of all fields of the SetLayer3DhcpParametersRequest class
        /// </summary>
        /// <remarks>
        /// The exact same list of fields is returned as by GetAllFields, because
        /// the fields from the request and from the response are grouped together.
        /// See the documentation of GetAllFields for more information.
        /// </remarks>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // Returns the same list as GetAllFields, since the response contributes no fields.
            return new IFieldDescriptor[]
            {
                new GetLayer3DhcpParameters_Response_ModeFieldDescriptor(),
                new GetLayer3DhcpParameters_Response_MaxLearnedIpsFieldDescriptor(),
                new GetLayer3DhcpParameters_Response_TimerIntervalFieldDescriptor(),
                new GetLayer3DhcpParameters_Response_RespTimerTicksFieldDescriptor(),
                new GetLayer3DhcpParameters_Response_ArpRetryTicksFieldDescriptor(),
                new GetLayer3DhcpParameters_Response_RelayAgentSaFieldDescriptor(),
                new GetLayer3DhcpParameters_Response_MaxLeaseTimeFieldDescriptor(),
                new GetLayer3DhcpParameters_Response_ExtendedOptionsFieldDescriptor(),
                new GetLayer3DhcpParameters_Response_ReservedFieldDescriptor()
            };
        }
    }
}
