/*
 * Describes the EnablePort message, number 24, to the message framework. The constructor pairs the
 * request and response types and supplies the display name, description and category. One field
 * descriptor, PortToEnable, is returned from every field query: all fields, ID fields, request
 * fields and response fields. That descriptor reads and writes the port on either message through
 * typed getters and setters. No converters to other messages are declared.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{   
    [Serializable]
    internal class EnablePortDescriptor :
            MessageDescriptor
    {
        /// <summary>
        /// The number 24 here has to match the MessageID returned by both EnablePortRequest and
        /// EnablePortResponse.
        /// </summary>
        public EnablePortDescriptor()
            : base(typeof(EnablePortRequest),
            typeof(EnablePortResponse),
            24,
            "EnablePort",
            "Enable Port",
            @"Enable OLT/ONU port",
            Categories.PortManagement)
        { }

        /// <summary>
        /// Returns an empty array, so this message declares no conversion into any other message.
        /// The same holds for responses below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                    {
                    };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                    {
                    };
            }
        }


        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new EnablePort_IDField_PortToEnableFieldDescriptor(),
            };
        }

        /// <summary>
        /// PortToEnable is the only ID field. EnablePortRequest.SendResult enforces this by
        /// throwing when a successful response carries a different port than the request sent.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new EnablePort_IDField_PortToEnableFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new EnablePort_IDField_PortToEnableFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new EnablePort_IDField_PortToEnableFieldDescriptor(),
            };
        }
    }

    [Serializable]
    internal class EnablePort_IDField_PortToEnableFieldDescriptor :
        FieldDescriptor<PortLabel, EnablePortRequest, EnablePortResponse>
    {
        /// <summary>
        /// The base receives the property name, display name and description. The name must match
        /// the PortToEnable property on both message classes.
        /// </summary>
        public EnablePort_IDField_PortToEnableFieldDescriptor()
            : base("PortToEnable",
            "Port To Enable",
            @"OLT/ONU port to enable")
        { }

        /// <summary>
        /// One getter/setter pair per message type, so the same descriptor works on a request or a
        /// response.
        /// </summary>
        public override PortLabel GetValue(EnablePortRequest parent) { return parent.PortToEnable; }
        public override void SetValue(EnablePortRequest parent, PortLabel value) { parent.PortToEnable = value; }
        public override PortLabel GetValue(EnablePortResponse parent) { return parent.PortToEnable; }
        public override void SetValue(EnablePortResponse parent, PortLabel value) { parent.PortToEnable = value; }
    }
}
