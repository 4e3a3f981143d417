/*
 * Registers metadata for the RSTP pass-through statistics message: it pairs the request and
 * response types under command ID 0xF9 with a name, a display name, a description and the Rstp
 * category. It also lists which fields belong to each side. Target is the ID field shared by
 * request and response, ResetOnRead exists only on the request, and Param only on the response.
 * Each field descriptor reads and writes its value through the same-named property of the message
 * object it is handed.
 */
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using System;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Version1
{
    internal class GetOltRstpPassThroughStatsDescriptor : MessageDescriptor
    {
        /// <summary>
        /// This 0xF9 matches the MessageID that both GetOltRstpPassThroughStatsRequest and
        /// GetOltRstpPassThroughStatsResponse report.
        /// </summary>
        public GetOltRstpPassThroughStatsDescriptor()
            : base(
                typeof(GetOltRstpPassThroughStatsRequest),
                typeof(GetOltRstpPassThroughStatsResponse),
                0xF9, // Command ID
                "GetOltRstpPassThroughStats", // Message object name
                "Get OLT RSTP Pass Through Stats", // Display name
                "OLT port RSTP pass-through statistics", // Description
                Categories.Rstp
             )
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Neither side declares any converters; a new empty list is returned on every get,
                // so no instance is shared between callers.
                return new List<IMessageConverter> { 
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new List<IMessageConverter> { 
                };
            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Every call builds fresh descriptor instances; Target appears once here even though
            // it is also listed as an ID, request and response field below.
            return new IFieldDescriptor[] {
                new GetOltRstpPassThroughStats_IDField_TargetFieldDescriptor(),
                new GetOltRstpPassThroughStats_Request_ResetOnReadFieldDescriptor(),
                new GetOltRstpPassThroughStats_Response_ParamFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Target is the sole ID field, and it is the same value the request's SendResult
            // compares between request and reply.
            return new IFieldDescriptor[] {
                new GetOltRstpPassThroughStats_IDField_TargetFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // Request fields are listed in the order GetOltRstpPassThroughStatsRequest.Pack writes
            // them: Target, then ResetOnRead.
            return new IFieldDescriptor[] {
                new GetOltRstpPassThroughStats_IDField_TargetFieldDescriptor(),
                new GetOltRstpPassThroughStats_Request_ResetOnReadFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Response fields follow the response's Pack order as well: Target, then Param.
            return new IFieldDescriptor[] {
                new GetOltRstpPassThroughStats_IDField_TargetFieldDescriptor(),
                new GetOltRstpPassThroughStats_Response_ParamFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// Target is typed against both message classes, so GetValue and SetValue are overloaded once
    /// per parent type and use the Target property of whichever message they receive.
    /// </summary>
    internal class GetOltRstpPassThroughStats_IDField_TargetFieldDescriptor : FieldDescriptor<PortLabel, GetOltRstpPassThroughStatsRequest, GetOltRstpPassThroughStatsResponse>
    {
        public GetOltRstpPassThroughStats_IDField_TargetFieldDescriptor()
            : base("Target", "Target", "Target OLT port")
        {
        }

        public override PortLabel GetValue(GetOltRstpPassThroughStatsRequest parent)
        {
            // Returns the PortLabel the message holds rather than a copy, so changes made to it
            // show up in the message.
            return parent.Target;
        }

        public override void SetValue(GetOltRstpPassThroughStatsRequest parent, PortLabel value)
        {
            // Goes through the property setter, so a null value throws ArgumentNullException and
            // an equal value raises no change notification.
            parent.Target = value;
        }

        public override PortLabel GetValue(GetOltRstpPassThroughStatsResponse parent)
        {
            return parent.Target;
        }

        public override void SetValue(GetOltRstpPassThroughStatsResponse parent, PortLabel value)
        {
            parent.Target = value;
        }
    }

    /// <summary>
    /// ResetOnRead has only the request as parent type, so no response accessors exist for it.
    /// </summary>
    internal class GetOltRstpPassThroughStats_Request_ResetOnReadFieldDescriptor : FieldDescriptor<Boolean, GetOltRstpPassThroughStatsRequest>
    {
        public GetOltRstpPassThroughStats_Request_ResetOnReadFieldDescriptor()
            : base("ResetOnRead", "Reset On Read", "Set to reset stats after read")
        {
        }

        public override Boolean GetValue(GetOltRstpPassThroughStatsRequest parent)
        {
            return parent.ResetOnRead;
        }

        public override void SetValue(GetOltRstpPassThroughStatsRequest parent, Boolean value)
        {
            parent.ResetOnRead = value;
        }
    }

    /// <summary>
    /// Param is attached only to the response type, where it carries the statistics body.
    /// </summary>
    internal class GetOltRstpPassThroughStats_Response_ParamFieldDescriptor : FieldDescriptor<PassThroughStatsParams, GetOltRstpPassThroughStatsResponse>
    {
        public GetOltRstpPassThroughStats_Response_ParamFieldDescriptor()
            : base("Param", "Param", "RSTP statistics body")
        {
        }

        public override PassThroughStatsParams GetValue(GetOltRstpPassThroughStatsResponse parent)
        {
            return parent.Param;
        }

        public override void SetValue(GetOltRstpPassThroughStatsResponse parent, PassThroughStatsParams value)
        {
            parent.Param = value;
        }
    }
}
