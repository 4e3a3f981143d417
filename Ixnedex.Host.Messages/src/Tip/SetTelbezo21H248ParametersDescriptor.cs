/*
 * Describes the set-parameters message pair to the message framework: the request and response
 * types, their ID and names, the converters to the matching get messages, and the field
 * descriptors for each side. The Set request carries the same twelve fields as the Get response,
 * so the get-side field descriptors are reused for it. The Set response carries only the target
 * ONU, like the Get request. Each converter getter and each Get...Fields call builds a new array
 * of new instances.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetTelbezo21H248ParametersDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The request and response types are registered under ID 0x0263 in the Telbezo category.
        /// </summary>
        public SetTelbezo21H248ParametersDescriptor()
            : base(typeof(SetTelbezo21H248ParametersRequest), typeof(SetTelbezo21H248ParametersResponse), 0x0263, "SetTelbezo21H248Parameters", "Set TELBEZO 2.1 H248 Parameters", "Set TELBEZO 2.1 H248 Parameters", Categories.Telbezo)
        {
        }
        
        /// <summary>
        /// Return a list of valid message converters for getting a request message converted to a response of another message type
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The only request converter turns a SetTelbezo21H248ParametersRequest into a
                // GetTelbezo21H248ParametersResponse under ID 0x0262, through ToGetResponse.
                return new IMessageConverter[] 
                {
                    new MessageConverter<SetTelbezo21H248ParametersRequest, GetTelbezo21H248ParametersResponse>("Get TELBEZO 2.1 H248 Parameters Response", 0x0262, 
                        ToGetResponse),
                };
            }
        }
        
        /// <summary>
        /// Return a list of valid message converters for getting a response message converted to a request of another message type.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The only response converter goes the other way, turning a
                // SetTelbezo21H248ParametersResponse into a GetTelbezo21H248ParametersRequest,
                // also under ID 0x0262.
                return new IMessageConverter[] 
                { 
                    new MessageConverter<SetTelbezo21H248ParametersResponse, GetTelbezo21H248ParametersRequest>(
                        "Get TELBEZO 2.1 H248 Parameters Request", 
                        0x0262, 
                        ToGetRequest),

                };
            }
        }
        
        /// <summary>
        /// Forwards to the request's ToGetResponse, which builds a new response and copies all
        /// twelve fields into it.
        /// </summary>
        static GetTelbezo21H248ParametersResponse ToGetResponse(SetTelbezo21H248ParametersRequest source)
        {    
            return source.ToGetResponse();
        }

        /// <summary>
        /// Forwards to the response's ToGetRequest, which copies only TargetOnu into a new get
        /// request.
        /// </summary>
        static GetTelbezo21H248ParametersRequest ToGetRequest(SetTelbezo21H248ParametersResponse source)
        {    
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Lists each of the twelve fields once: the target ONU ID field, followed by the
            // eleven settings in wire order.
            IFieldDescriptor[] ifields = new IFieldDescriptor[]
            {
                // Request:
                new GetTelbezo21H248Parameters_IDField_TargetOnuFieldDescriptor(),

                // Response:
                new GetTelbezo21H248Parameters_Response_MGPortNumberFieldDescriptor(),
                new GetTelbezo21H248Parameters_Response_MgcIPFieldDescriptor(),
                new GetTelbezo21H248Parameters_Response_MgcComPortFieldDescriptor(),
                new GetTelbezo21H248Parameters_Response_BackupMgcIPFieldDescriptor(),
                new GetTelbezo21H248Parameters_Response_BackupMgcComPortFieldDescriptor(),
                new GetTelbezo21H248Parameters_Response_UseActiveMgcFieldDescriptor(),
                new GetTelbezo21H248Parameters_Response_RegModeFieldDescriptor(),
                new GetTelbezo21H248Parameters_Response_MidFieldDescriptor(),
                new GetTelbezo21H248Parameters_Response_HeartbeatModeFieldDescriptor(),
                new GetTelbezo21H248Parameters_Response_HeartbeatCycleFieldDescriptor(),
                new GetTelbezo21H248Parameters_Response_HeartbeatCountFieldDescriptor(),
            };
            return ifields;
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // TargetOnu is the only ID field. The request's SendResult checks that a successful
            // response echoes the same TargetOnu and throws IDFieldMismatchException if it does
            // not.
            IFieldDescriptor[] ifields = new IFieldDescriptor[]
            {
                new GetTelbezo21H248Parameters_IDField_TargetOnuFieldDescriptor(),
            };
            return ifields;
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request side carries every field, the same twelve that GetAllFields lists.
            IFieldDescriptor[] ifields = new IFieldDescriptor[]
            {
                new GetTelbezo21H248Parameters_IDField_TargetOnuFieldDescriptor(),
                new GetTelbezo21H248Parameters_Response_MGPortNumberFieldDescriptor(),
                new GetTelbezo21H248Parameters_Response_MgcIPFieldDescriptor(),
                new GetTelbezo21H248Parameters_Response_MgcComPortFieldDescriptor(),
                new GetTelbezo21H248Parameters_Response_BackupMgcIPFieldDescriptor(),
                new GetTelbezo21H248Parameters_Response_BackupMgcComPortFieldDescriptor(),
                new GetTelbezo21H248Parameters_Response_UseActiveMgcFieldDescriptor(),
                new GetTelbezo21H248Parameters_Response_RegModeFieldDescriptor(),
                new GetTelbezo21H248Parameters_Response_MidFieldDescriptor(),
                new GetTelbezo21H248Parameters_Response_HeartbeatModeFieldDescriptor(),
                new GetTelbezo21H248Parameters_Response_HeartbeatCycleFieldDescriptor(),
                new GetTelbezo21H248Parameters_Response_HeartbeatCountFieldDescriptor(),
            };
            return ifields;
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response side holds only TargetOnu, matching SetTelbezo21H248ParametersResponse,
            // which adds no fields to its base.
            IFieldDescriptor[] ifields = new IFieldDescriptor[]
            {
                new GetTelbezo21H248Parameters_IDField_TargetOnuFieldDescriptor(),
            };
            return ifields;
        }
    }
}
