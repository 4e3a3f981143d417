/*
 * Registers message 0x8004 with the message framework, naming OltGpioChangeAlertMessage as its
 * carrying class. It supplies names, a description, a category and two field descriptors, one for
 * Port and one for State. The descriptors get and set values through the message properties, so
 * edits made by the framework raise the message's own change notifications. Both field lists hold
 * the same two entries in packing order.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    class OltGpioChangeAlertDescriptor : MessageDescriptor
    {

        /// <summary>
        /// 0x8004 has to equal the MessageID returned by OltGpioChangeAlertMessage.
        /// </summary>
        public OltGpioChangeAlertDescriptor()
            : base(null,
                   typeof(OltGpioChangeAlertMessage), 
                   0x8004, 
                   "OltGpioChangeAlert", 
                   "OLT GPIO Change Alert",
                   "Sent by the OLT when a GOUI port changes state",
                    Categories.OltLowLevel)
        {
        }

        /// <summary>
        /// Neither direction has converters. A new empty array is returned on each get.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        #region MessageDescriptor Members

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                    new OltGpioChangeAlert_Response_PortFieldDescriptor(),
                    new OltGpioChangeAlert_Response_StateFieldDescriptor()
                };
        }

        /// <summary>
        /// This is the same list as GetAllFields, so both fields are response fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                {
                    new OltGpioChangeAlert_Response_PortFieldDescriptor(),
                    new OltGpioChangeAlert_Response_StateFieldDescriptor()
                };
        }

        #endregion
    }

    /// <summary>
    /// The range 0 to 31 appears only in the description text; the Port setter accepts any byte.
    /// </summary>
    class OltGpioChangeAlert_Response_PortFieldDescriptor : FieldDescriptor<byte, OltGpioChangeAlertMessage>
    {
        public OltGpioChangeAlert_Response_PortFieldDescriptor()
            : base("Port", "Port", "GPIO port number (0 to 31)")
        {
        }

        public override byte GetValue(OltGpioChangeAlertMessage parent)
        {
            return parent.Port;
        }

        public override void SetValue(OltGpioChangeAlertMessage parent, byte value)
        {
            parent.Port = value;
        }
    }

    /// <summary>
    /// State is a bool field, which the message packs as a single byte.
    /// </summary>
    class OltGpioChangeAlert_Response_StateFieldDescriptor : FieldDescriptor<bool, OltGpioChangeAlertMessage>
    {
        public OltGpioChangeAlert_Response_StateFieldDescriptor()
            : base("State", "State", "GPIO port state")
        {
        }

        public override bool GetValue(OltGpioChangeAlertMessage parent)
        {
            return parent.State;
        }

        public override void SetValue(OltGpioChangeAlertMessage parent, bool value)
        {
            parent.State = value;
        }
    }
}
