/*
 * Describes GetAutonomousMessageControl, message 12, to the message framework: its request and
 * response types, names, description and category. Unlike EnablePort, it declares two converters.
 * A Get request converts to a Set Autonomous Message Control response, and a Get response converts
 * to a Set request; both are listed with the number 13. Static helpers adapt the instance
 * conversion methods on the request and response classes. The two field descriptors are typed on
 * GetAutonomousMessageControlResponseBase, so they read and write the alarm and discovery flags on
 * any object derived from that base.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{   
    [Serializable]
    internal class GetAutonomousMessageControlDescriptor :
            MessageDescriptor
    {
        public GetAutonomousMessageControlDescriptor()
            : base(typeof(GetAutonomousMessageControlRequest),
            typeof(GetAutonomousMessageControlResponse),
            12,
            "GetAutonomousMessageControl",
            "Get Autonomous Message Control",
            @"Control what autonomous messages OLT sends",
            Categories.OltManagement)
        { }

        /// <summary>
        /// The request converter builds an empty Set response, because
        /// GetAutonomousMessageControlRequest.ToSetResponse copies nothing.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                    {
                        new MessageConverter<  GetAutonomousMessageControlRequest   , SetAutonomousMessageControlResponse  >(  "Set Autonomous Message Control Response", 13, ToSetResponse   ),
                    };
            }
        }

        /// <summary>
        /// The response converter copies both flags into a Set request. A configuration that was
        /// read can therefore be sent back unchanged or after editing.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                    {
                        new MessageConverter<  GetAutonomousMessageControlResponse   , SetAutonomousMessageControlRequest  >(  "Set Autonomous Message Control Request", 13, ToSetRequest   ),
                    };
            }
        }

        /// <summary>
        /// Static wrappers that forward to the instance methods, so each can be passed as the
        /// converter's function.
        /// </summary>
        static SetAutonomousMessageControlResponse ToSetResponse(GetAutonomousMessageControlRequest source) { return source.ToSetResponse(); }
        static SetAutonomousMessageControlRequest ToSetRequest(GetAutonomousMessageControlResponse source) { return source.ToSetRequest(); }


        /// <summary>
        /// Only the two response flags are listed, because the request carries no fields of its
        /// own.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetAutonomousMessageControl_Response_AutoReportAlarmsFieldDescriptor(),
                new GetAutonomousMessageControl_Response_AutoReportDiscoveriesFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetAutonomousMessageControl_Response_AutoReportAlarmsFieldDescriptor(),
                new GetAutonomousMessageControl_Response_AutoReportDiscoveriesFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// Uses the single-parent form of FieldDescriptor, bound to the shared response base rather
    /// than to a request/response pair.
    /// </summary>
    [Serializable]
    internal class GetAutonomousMessageControl_Response_AutoReportAlarmsFieldDescriptor :
        FieldDescriptor<bool, GetAutonomousMessageControlResponseBase>
    {
        public GetAutonomousMessageControl_Response_AutoReportAlarmsFieldDescriptor()
            : base("AutoReportAlarms",
            "Auto Report Alarms",
            "OLT automatically notifies host of alarms")
        { }

        public override bool GetValue(GetAutonomousMessageControlResponseBase parent) { return parent.AutoReportAlarms; }
        public override void SetValue(GetAutonomousMessageControlResponseBase parent, bool value) { parent.AutoReportAlarms = value; }
    }

    /// <summary>
    /// Same pattern as the alarms descriptor, for the discoveries flag.
    /// </summary>
    [Serializable]
    internal class GetAutonomousMessageControl_Response_AutoReportDiscoveriesFieldDescriptor :
        FieldDescriptor<bool, GetAutonomousMessageControlResponseBase>
    {
        public GetAutonomousMessageControl_Response_AutoReportDiscoveriesFieldDescriptor()
            : base("AutoReportDiscoveries",
            "Auto Report Discoveries",
            "OLT automatically notifies host of link discoveries")
        { }

        public override bool GetValue(GetAutonomousMessageControlResponseBase parent) { return parent.AutoReportDiscoveries; }
        public override void SetValue(GetAutonomousMessageControlResponseBase parent, bool value) { parent.AutoReportDiscoveries = value; }
    }
}
