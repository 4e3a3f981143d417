/*
 * Registers message 140, which carries an ONU and a list of queue rates, and ties it to the
 * matching Get message 139. The converters turn a set request into the Get response it implies,
 * and a set response into the Get request that reads back the same ONU. Each converter hands the
 * work to a method on the source object. The field descriptors are taken from the Get message,
 * because the set request and response derive from the Get message's response and request bases.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

// Version Number: 1
// This namespace needs to match the message container name for messages assembly loading
namespace Ixnedex.Host.Messages.Version1
{
    internal class SetOnuQueueRateControlDescriptor : MessageDescriptor
    {
        public SetOnuQueueRateControlDescriptor()
            : base(
                typeof (SetOnuQueueRateControlRequest), 
                typeof (SetOnuQueueRateControlResponse), 
                (ushort) 140,
                "SetOnuQueueRateControl",
                "Set ONU Queue Rate Control", 
                "Manage ONU queue rates", 
                Categories.Developer)
        {} 

        public override MessageOptions Options
        {
            get
            {
                // Asks the framework to check for duplicate ID values; for this message the only
                // ID field is Onu.
                return MessageOptions.CheckDuplicateID;
            }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The target number 139 is the Get message's ID; the converter wraps the static
                // ToGetResponse below.
                return new IMessageConverter[]
                    {
                            new MessageConverter<SetOnuQueueRateControlRequest, GetOnuQueueRateControlResponse>(
                                "Get ONU Queue Rate Control Response", (ushort) 139,
                                new MessagePartConverter<SetOnuQueueRateControlRequest, GetOnuQueueRateControlResponse>(ToGetResponse))
                    };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                    {
                            new MessageConverter<SetOnuQueueRateControlResponse, GetOnuQueueRateControlRequest>(
                                "Get ONU Queue Rate Control Request", (ushort) 139,
                                new MessagePartConverter<SetOnuQueueRateControlResponse, GetOnuQueueRateControlRequest>(ToGetRequest))
                    };
            }
        }

        /// <summary>
        /// Delegates to SetOnuQueueRateControlRequest.ToGetResponse, which fills the new response
        /// from clones of Onu and QueueRates.
        /// </summary>
        private static GetOnuQueueRateControlResponse ToGetResponse(SetOnuQueueRateControlRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// Delegates to SetOnuQueueRateControlResponse.ToGetRequest, which sets only a clone of Onu
        /// on the new request.
        /// </summary>
        private static GetOnuQueueRateControlRequest ToGetRequest(SetOnuQueueRateControlResponse source)
        {
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                        new GetOnuQueueRateControl_IDField_OnuFieldDescriptor(),
                        new GetOnuQueueRateControl_Response_QueueRatesCountFieldDescriptor(),
                        new GetOnuQueueRateControl_Response_QueueRatesFieldDescriptor(),
                };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                {
                        new GetOnuQueueRateControl_IDField_OnuFieldDescriptor(),
                };
        }

        /// <summary>
        /// The request fields are Onu, the queue-rate count and the queue rates; the response
        /// carries only the Onu ID field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                {
                        new GetOnuQueueRateControl_IDField_OnuFieldDescriptor(),
                        new GetOnuQueueRateControl_Response_QueueRatesCountFieldDescriptor(),
                        new GetOnuQueueRateControl_Response_QueueRatesFieldDescriptor(),
                };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                {
                        new GetOnuQueueRateControl_IDField_OnuFieldDescriptor(),
                };
        }

    }
}
