/*
 * Describes the SetPort message to the message framework. It names the request and response types,
 * the message id, display texts, category and one descriptor per field. The field descriptor
 * classes below each read or write one property on a SetPortRequest, and for Port also on a
 * SetPortResponse. Port is the only identity field and the only response field. MdiMode is flagged
 * optional, and its presence is tied to the request's HasMdiMode flag. Every list call builds a
 * new array of new descriptor instances.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    internal class SetPortDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The id 22 is the same value that SetPortRequest and SetPortResponse return from
        /// IMessagePart.MessageID, so keep all three equal when changing it.
        /// </summary>
        public SetPortDescriptor()
            :base(typeof(SetPortRequest), typeof(SetPortResponse), (ushort)22, "SetPort", "Set Port", "Manage OLT/ONU port parameters", Categories.PortManagement)
        { }

        /// <summary>
        /// No converters are supplied in either direction, so this getter and ResponseConverters
        /// return a new empty array on each call.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get 
            {
                return new IMessageConverter[] {  };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {  };
            }
        }

        
        /// <summary>
        /// Lists the same seven descriptors as GetRequestFields, in the order SetPortRequest.Pack
        /// writes the fields: Port, Speed, Duplex, FlowControl, Autonegotiate, LengthErrorDiscard,
        /// MdiMode.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new SetPort_IDField_PortFieldDescriptor(),
                new SetPort_Request_SpeedFieldDescriptor(),
                new SetPort_Request_DuplexFieldDescriptor(),
                new SetPort_Request_FlowControlFieldDescriptor(),
                new SetPort_Request_AutonegotiateFieldDescriptor(),
                new SetPort_Request_LengthErrorDiscardFieldDescriptor(),
                new SetPort_Request_MdiModeFieldDescriptor()
            };
        }

        /// <summary>
        /// Port is the sole identity field. SetPortRequest.SendResult throws
        /// IDFieldMismatchException when a successful response carries a Port not equal to the
        /// request's.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new SetPort_IDField_PortFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new SetPort_IDField_PortFieldDescriptor(),
                new SetPort_Request_SpeedFieldDescriptor(),
                new SetPort_Request_DuplexFieldDescriptor(),
                new SetPort_Request_FlowControlFieldDescriptor(),
                new SetPort_Request_AutonegotiateFieldDescriptor(),
                new SetPort_Request_LengthErrorDiscardFieldDescriptor(),
                new SetPort_Request_MdiModeFieldDescriptor()
            };
        }

        /// <summary>
        /// Only Port is listed, matching SetPortResponse.Pack, which writes nothing else.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new SetPort_IDField_PortFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Bound to both message types because Port appears in the request and in the response.
    /// </summary>
    internal class SetPort_IDField_PortFieldDescriptor : FieldDescriptor<Utilities.PortLabel, SetPortRequest, SetPortResponse>
    {
        public SetPort_IDField_PortFieldDescriptor()
            :base("Port", "Port", "OLT/ONU port to manage")
        {
        }

        public override Utilities.PortLabel GetValue(SetPortRequest parent)
        {
            return parent.Port;
        }

        /// <summary>
        /// The Port setter returns early when the value compares equal by ==, throws
        /// ArgumentNullException for null, and otherwise raises PropertyChanged.
        /// </summary>
        public override void SetValue(SetPortRequest parent, Utilities.PortLabel value)
        {
            parent.Port = value;
        }


        public override Utilities.PortLabel GetValue(SetPortResponse parent)
        {
            return parent.Port;
        }

        public override void SetValue(SetPortResponse parent, Utilities.PortLabel value)
        {
            parent.Port = value;
        }
    }

    /// <summary>
    /// Speed exists only on the request, so this descriptor has no SetPortResponse overloads. Pack
    /// sends it as one byte cast from the enum.
    /// </summary>
    internal class SetPort_Request_SpeedFieldDescriptor : FieldDescriptor<Structures.PortSpeed, SetPortRequest>
    {
        public SetPort_Request_SpeedFieldDescriptor()
            :base("Speed", "Speed", "Port speed")
        {
        }

        
        public override Structures.PortSpeed GetValue(SetPortRequest parent)
        {
            return parent.Speed;
        }

        public override void SetValue(SetPortRequest parent, Structures.PortSpeed value)
        {
            parent.Speed = value;
        }
    }

    internal class SetPort_Request_DuplexFieldDescriptor : FieldDescriptor<bool, SetPortRequest>
    {
        public SetPort_Request_DuplexFieldDescriptor()
            :base("Duplex", "Duplex", "Is the port full-duplex?")
        {
        }

        
        public override bool GetValue(SetPortRequest parent)
        {
            return parent.Duplex;
        }

        public override void SetValue(SetPortRequest parent, bool value)
        {
            parent.Duplex = value;
        }
    }

    internal class SetPort_Request_FlowControlFieldDescriptor : FieldDescriptor<bool, SetPortRequest>
    {
        public SetPort_Request_FlowControlFieldDescriptor()
            :base("FlowControl", "Flow Control", "Is flow control enabled?")
        {
        }

        
        public override bool GetValue(SetPortRequest parent)
        {
            return parent.FlowControl;
        }

        public override void SetValue(SetPortRequest parent, bool value)
        {
            parent.FlowControl = value;
        }
    }

    internal class SetPort_Request_AutonegotiateFieldDescriptor : FieldDescriptor<bool, SetPortRequest>
    {
        public SetPort_Request_AutonegotiateFieldDescriptor()
            :base("Autonegotiate", "Autonegotiate", "Is auto-negotiation enabled?")
        {
        }

        
        public override bool GetValue(SetPortRequest parent)
        {
            return parent.Autonegotiate;
        }

        public override void SetValue(SetPortRequest parent, bool value)
        {
            parent.Autonegotiate = value;
        }
    }

    internal class SetPort_Request_LengthErrorDiscardFieldDescriptor : FieldDescriptor<bool, SetPortRequest>
    {
        public SetPort_Request_LengthErrorDiscardFieldDescriptor()
            :base("LengthErrorDiscard", "Length Error Discard", "Does the port discard frames with length errors?")
        {
        }

        
        public override bool GetValue(SetPortRequest parent)
        {
            return parent.LengthErrorDiscard;
        }

        public override void SetValue(SetPortRequest parent, bool value)
        {
            parent.LengthErrorDiscard = value;
        }
    }

    internal class SetPort_Request_MdiModeFieldDescriptor : FieldDescriptor<Structures.MdiMode, SetPortRequest>
    {
        public SetPort_Request_MdiModeFieldDescriptor()
            :base("MdiMode", "Mdi Mode", "MDI mode")
        {
        }

        /// <summary>
        /// Optional marks MdiMode as a field that may be absent; presence is read and written
        /// through GetHasValue and SetHasValue below.
        /// </summary>
        public override FieldOptions Options
        {
            get 
            {
                return FieldOptions.Optional;
            }
        }
        
        public override Structures.MdiMode GetValue(SetPortRequest parent)
        {
            return parent.MdiMode;
        }

        public override void SetValue(SetPortRequest parent, Structures.MdiMode value)
        {
            parent.MdiMode = value;
        }
        
        /// <summary>
        /// HasMdiMode decides whether SetPortRequest.Pack writes the trailing MdiMode byte and
        /// whether GetByteLength counts it. After Unpack it is true only if at least one byte
        /// remained. Example: with the flag false GetByteLength gives 8 + 5 = 13, with it true 14.
        /// </summary>
        public override Boolean GetHasValue(SetPortRequest parent)
        {
            return parent.HasMdiMode;
        }

        /// <summary>
        /// Clearing the flag keeps the stored MdiMode value and only stops the byte from being
        /// packed. Equals still compares MdiMode when the flag is false.
        /// </summary>
        public override void SetHasValue(SetPortRequest parent, Boolean hasValue)
        {
            parent.HasMdiMode = hasValue;
        }
    }
}
