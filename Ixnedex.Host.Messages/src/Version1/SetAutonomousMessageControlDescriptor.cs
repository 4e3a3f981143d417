/*
 * Registers message 13 with the framework: its request and response types, its names, its
 * description and the OltManagement category. The converters let a set request be viewed as the
 * get response (message 12) it would produce, and a set response as the get request that reads the
 * state back. Each converter delegates to the message's own To method. The field lists describe
 * the two autonomous-reporting flags.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Int8 = System.SByte;
using UInt8 = System.Byte;
using Int16 = System.Int16;
using UInt16 = System.UInt16;
using Int32 = System.Int32;
using UInt32 = System.UInt32;
using IEEEDouble = Ixnedex.Host.MessageFramework.IEEEDouble;
using MACAddress = Ixnedex.Host.MessageFramework.MACAddress;

namespace Ixnedex.Host.Messages.Version1
{
    class SetAutonomousMessageControlDescriptor : MessageDescriptor
    {
        public SetAutonomousMessageControlDescriptor()
            : base (typeof(SetAutonomousMessageControlRequest),
                typeof(SetAutonomousMessageControlResponse),
                13,
                "SetAutonomousMessageControl",
                "Set Autonomous Message Control",
                "Control what autonomous messages OLT sends",
                Categories.OltManagement)
        {
        }

        /// <summary>
        /// A new array is built on each read. The 12 is the ID of the target get message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<SetAutonomousMessageControlRequest, GetAutonomousMessageControlResponse>("Get Autonomous Message Control Response", 12, ToGetResponse )
                };
            }
        }

        /// <summary>
        /// The reverse direction: an empty set response becomes an empty get request, also tagged
        /// with ID 12.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<SetAutonomousMessageControlResponse, GetAutonomousMessageControlRequest>("Get Autonomous Message Control Request", 12, ToGetRequest )
                };
            }
        }

        static GetAutonomousMessageControlResponse ToGetResponse(SetAutonomousMessageControlRequest source)
        {
            return source.ToGetResponse();
        }

        static GetAutonomousMessageControlRequest ToGetRequest(SetAutonomousMessageControlResponse source)
        {
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetAutonomousMessageControl_Response_AutoReportAlarmsFieldDescriptor(),
                new GetAutonomousMessageControl_Response_AutoReportDiscoveriesFieldDescriptor()
            };
        }

        /// <summary>
        /// Lists the same two flag descriptors as GetAllFields, because the request's payload is
        /// exactly the get response's flags.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetAutonomousMessageControl_Response_AutoReportAlarmsFieldDescriptor(),
                new GetAutonomousMessageControl_Response_AutoReportDiscoveriesFieldDescriptor()
            };
        }

    }
}
