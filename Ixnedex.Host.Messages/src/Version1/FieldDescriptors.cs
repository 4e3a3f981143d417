/*
 * Tells the message framework how the Get OLT MPCP deregistration timeout messages map to their
 * Set counterparts, and exposes the response's WaitTime as the only described field. This lets a
 * value read with Get be turned into a Set request and written back.
 */
using System;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Version1
{
    partial class GetOltMpcpDeregistrationTimeoutDescriptor
    {
        #region RequestConverters

        
        public override IEnumerable<MessageFramework.IMessageConverter> RequestConverters
        {
            get
            {
                // Builds a new one-element array on each read. The converter pairs a display name
                // and the Set response's message ID with ToSetResponse.
                return
                    new MessageFramework.IMessageConverter[]
                    {
                        new MessageFramework.MessageConverter<GetOltMpcpDeregistrationTimeoutRequest, SetOltMpcpDeregistrationTimeoutResponse>(
                            "Set OLT MPCP deregistration timeout Response",
                            SetOltMpcpDeregistrationTimeoutResponse.MessageID,
                            ToSetResponse)
                    };
            }
        }

        private static SetOltMpcpDeregistrationTimeoutResponse ToSetResponse(GetOltMpcpDeregistrationTimeoutRequest source)
        {
            // Delegates to the request, whose ToSetResponse returns a new Set response with
            // nothing copied, because the Get request carries no fields.
            return source.ToSetResponse();
        }

        #endregion

        #region ResponseConverters
        
        public override IEnumerable<MessageFramework.IMessageConverter> ResponseConverters
        {
            get
            {
                return
                    new MessageFramework.IMessageConverter[]
                    {
                        new MessageFramework.MessageConverter<GetOltMpcpDeregistrationTimeoutResponse, SetOltMpcpDeregistrationTimeoutRequest>(
                            "Set OLT MPCP deregistration timeout Request",
                            SetOltMpcpDeregistrationTimeoutRequest.MessageID,
                            ToSetRequest)
                    };
            }
        }

        private static SetOltMpcpDeregistrationTimeoutRequest ToSetRequest(GetOltMpcpDeregistrationTimeoutResponse source)
        {
            // The response's ToSetRequest copies WaitTime, so a timeout read by Get is sent back
            // unchanged by Set.
            return source.ToSetRequest();
        }

        #endregion

        public override IEnumerable<MessageFramework.IFieldDescriptor> GetAllFields()
        {
            // WaitTime is the only field of the pair, so the full list and the response list hold
            // the same single descriptor, newly created on each call.
            return new MessageFramework.IFieldDescriptor[]
	        {
                new GetOltMpcpDeregistrationTimeout_Response_WaitTimeFieldDescriptor(),
	        };
        }

        public override IEnumerable<MessageFramework.IFieldDescriptor> GetResponseFields()
        {
            return new MessageFramework.IFieldDescriptor[]
	        {
                new GetOltMpcpDeregistrationTimeout_Response_WaitTimeFieldDescriptor(),
	        };
        }
    }

    // --- FieldDescriptors Response/Request WaitTime
    internal class GetOltMpcpDeregistrationTimeout_Response_WaitTimeFieldDescriptor : MessageFramework.FieldDescriptor<UInt32, GetOltMpcpDeregistrationTimeoutResponseBase>
    {
        public GetOltMpcpDeregistrationTimeout_Response_WaitTimeFieldDescriptor()
            : base("WaitTime",
                   "Wait Time",
                   "Milliseconds to wait before deregistering ONU. Set to zero to immediately deregister")
        { }

        /// <summary>
        /// Reads and writes WaitTime directly on the response base type with no range check, so any
        /// UInt32 is accepted.
        /// </summary>
        public override UInt32 GetValue(GetOltMpcpDeregistrationTimeoutResponseBase parent) { return parent.WaitTime; }
        public override void SetValue(GetOltMpcpDeregistrationTimeoutResponseBase parent, UInt32 value) { parent.WaitTime = value; }
    }
}
