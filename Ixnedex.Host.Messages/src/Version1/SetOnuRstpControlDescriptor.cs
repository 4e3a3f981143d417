/*
 * Registers message 195 under the Rstp category and links it to the Get message 194 in both
 * directions. A set request converts to the Get response it implies, and a set response converts
 * to the Get request for the same ONU. Each converter wraps a private static method that hands the
 * work to the message object itself. The field lists reuse the Get message's descriptors, with
 * OnuMac as the only ID field.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

// Version Number: 1
// This namespace needs to match the message container name for messages assembly loading
namespace Ixnedex.Host.Messages.Version1
{
    internal class SetOnuRstpControlDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The number 195 is paired here with the request and response types above; the 194 in the
        /// converters refers to the Get message.
        /// </summary>
        public SetOnuRstpControlDescriptor()
            : base(
                typeof (SetOnuRstpControlRequest), 
                typeof (SetOnuRstpControlResponse), 
                (ushort) 195, 
                "SetOnuRstpControl", 
                "Set ONU RSTP Control",
                "ONU RSTP control", 
                Categories.Rstp)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The display name and the number 194 describe the target Get response, and the
                // delegate does the actual conversion.
                return new IMessageConverter[]
                    {
                            new MessageConverter<SetOnuRstpControlRequest, GetOnuRstpControlResponse>(
                                "Get ONU RSTP Control Response", (ushort) 194,
                                new MessagePartConverter<SetOnuRstpControlRequest, GetOnuRstpControlResponse>(ToGetResponse))
                    };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                    {
                            new MessageConverter<SetOnuRstpControlResponse, GetOnuRstpControlRequest>(
                                "Get ONU RSTP Control Request", (ushort) 194,
                                new MessagePartConverter<SetOnuRstpControlResponse, GetOnuRstpControlRequest>(ToGetRequest))
                    };
            }
        }

        /// <summary>
        /// Delegates to SetOnuRstpControlRequest.ToGetResponse; the descriptor itself copies
        /// nothing.
        /// </summary>
        private static GetOnuRstpControlResponse ToGetResponse(SetOnuRstpControlRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// Delegates to SetOnuRstpControlResponse.ToGetRequest to build the reverse conversion.
        /// </summary>
        private static GetOnuRstpControlRequest ToGetRequest(SetOnuRstpControlResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Nine descriptors in all: the OnuMac ID, then BridgePri, BridgeMode, Reserved, the three
        /// WhenRoot values (MaxAge, HelloTime, ForwardDelay), PortsCount and Ports.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                        new GetOnuRstpControl_IDField_OnuMacFieldDescriptor(),
                        new GetOnuRstpControl_Response_BridgePriFieldDescriptor(),
                        new GetOnuRstpControl_Response_BridgeModeFieldDescriptor(),
                        new GetOnuRstpControl_Response_ReservedFieldDescriptor(),
                        new GetOnuRstpControl_Response_MaxAgeWhenRootFieldDescriptor(),
                        new GetOnuRstpControl_Response_HelloTimeWhenRootFieldDescriptor(),
                        new GetOnuRstpControl_Response_ForwardDelayWhenRootFieldDescriptor(),
                        new GetOnuRstpControl_Response_PortsCountFieldDescriptor(),
                        new GetOnuRstpControl_Response_PortsFieldDescriptor(),
                };
        }

        /// <summary>
        /// OnuMac is the only ID field, the value that identifies which ONU the message applies to.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                {
                        new GetOnuRstpControl_IDField_OnuMacFieldDescriptor(),
                };
        }

        /// <summary>
        /// The same nine descriptors as GetAllFields, so the set request describes every field and
        /// not only the ID.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                {
                        new GetOnuRstpControl_IDField_OnuMacFieldDescriptor(),
                        new GetOnuRstpControl_Response_BridgePriFieldDescriptor(),
                        new GetOnuRstpControl_Response_BridgeModeFieldDescriptor(),
                        new GetOnuRstpControl_Response_ReservedFieldDescriptor(),
                        new GetOnuRstpControl_Response_MaxAgeWhenRootFieldDescriptor(),
                        new GetOnuRstpControl_Response_HelloTimeWhenRootFieldDescriptor(),
                        new GetOnuRstpControl_Response_ForwardDelayWhenRootFieldDescriptor(),
                        new GetOnuRstpControl_Response_PortsCountFieldDescriptor(),
                        new GetOnuRstpControl_Response_PortsFieldDescriptor(),
                };
        }

        /// <summary>
        /// The response lists only the OnuMac ID field and describes no configuration values.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                {
                        new GetOnuRstpControl_IDField_OnuMacFieldDescriptor(),
                };
        }
    }
}
