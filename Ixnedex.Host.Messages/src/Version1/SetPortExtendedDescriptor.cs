/*
 * Describes message 162 to the message framework. The descriptor binds the request and response
 * types, the ID, display names and the port-management category, and hands out per-field
 * descriptors that read and write single properties of those messages. Each field descriptor wraps
 * one property through GetValue and SetValue, so code that walks the field lists can inspect or
 * fill a message without knowing its concrete type. Only Port is an ID field, and only Port is
 * mapped on both the request and the response; the other eight fields map to request properties
 * only. Each field list builds new descriptor instances on every call.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    //
    // Command Descriptor
    //
    internal class SetPortExtendedDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The number 162 here must agree with the MessageID that SetPortExtendedRequest and
        /// SetPortExtendedResponse each return, because both classes hard-code it separately.
        /// </summary>
        public SetPortExtendedDescriptor()
            :base(typeof(SetPortExtendedRequest), typeof(SetPortExtendedResponse), 162,
                 "SetPortExtended", "Set Port Extended", "Manage port parameters (ext)" , Categories.PortManagement)
        {
        }


        /// <summary>
        /// No converters are supplied for the request; a new empty array is returned on each read,
        /// so callers get an empty sequence rather than null.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[0];
            }
        }

        /// <summary>
        /// Like RequestConverters, this returns an empty, non-null sequence on every read.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[0];
            }
        }

        /// <summary>
        /// Lists the fields in the same order that SetPortExtendedRequest.Pack writes them, with
        /// Port first. The response adds nothing beyond Port, so this list has the same contents as
        /// GetRequestFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
			{
				new SetPortExtended_IDField_PortFieldDescriptor(),
				new SetPortExtended_Request_SpeedFieldDescriptor(),
				new SetPortExtended_Request_DuplexFieldDescriptor(),
				new SetPortExtended_Request_FlowControlFieldDescriptor(),
				new SetPortExtended_Request_AutonegotiateFieldDescriptor(),
				new SetPortExtended_Request_LengthErrorDiscardFieldDescriptor(),
				new SetPortExtended_Request_MdiFieldDescriptor(),
				new SetPortExtended_Request_FecUpFieldDescriptor(),
				new SetPortExtended_Request_FecDownFieldDescriptor(),
			};
        }

        /// <summary>
        /// Port is the only identifying field, and the request's SendResult checks that it comes
        /// back unchanged in the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
			{
				new SetPortExtended_IDField_PortFieldDescriptor(),
			};
        }

        /// <summary>
        /// Holds the ID field plus all eight settings, so a new request property needs a descriptor
        /// here and in GetAllFields to appear in both lists.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
			{
				new SetPortExtended_IDField_PortFieldDescriptor(),
				new SetPortExtended_Request_SpeedFieldDescriptor(),
				new SetPortExtended_Request_DuplexFieldDescriptor(),
				new SetPortExtended_Request_FlowControlFieldDescriptor(),
				new SetPortExtended_Request_AutonegotiateFieldDescriptor(),
				new SetPortExtended_Request_LengthErrorDiscardFieldDescriptor(),
				new SetPortExtended_Request_MdiFieldDescriptor(),
				new SetPortExtended_Request_FecUpFieldDescriptor(),
				new SetPortExtended_Request_FecDownFieldDescriptor(),
			};
        }

        /// <summary>
        /// The response carries only the port, so it exposes just the ID field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
			{
				new SetPortExtended_IDField_PortFieldDescriptor(),
			};
        }
    }
    //
    // Field Descriptors
    //
    //
    // IDField_Port
    //
    internal class SetPortExtended_IDField_PortFieldDescriptor
        : FieldDescriptor<Ixnedex.Host.Messages.Version1.Structures.PortLabel, SetPortExtendedRequest, SetPortExtendedResponse>

    {

        /// <summary>
        /// The three-type-parameter base lets one descriptor serve both message types, which is why
        /// GetValue and SetValue are each overridden twice below.
        /// </summary>
        public SetPortExtended_IDField_PortFieldDescriptor()
            : base("Port", "Port", "Port to manage")
        {
            
        }

        /// <summary>
        /// Both overloads go through the Port properties. The setters ignore the same reference,
        /// raise no change notification for it, and throw ArgumentNullException for null.
        /// </summary>
        public override Ixnedex.Host.Messages.Version1.Structures.PortLabel GetValue(SetPortExtendedRequest parent)
        {
			return parent.Port;
        }
        
        public override void SetValue(SetPortExtendedRequest parent,Ixnedex.Host.Messages.Version1.Structures.PortLabel value)
        {
			parent.Port = value;
        }

        public override Ixnedex.Host.Messages.Version1.Structures.PortLabel GetValue(SetPortExtendedResponse parent)
        {
			return parent.Port;
		}

		public override void SetValue(SetPortExtendedResponse parent, Ixnedex.Host.Messages.Version1.Structures.PortLabel value)
        {
			parent.Port = value;
		}
	}



	//
	// Speed
	//

	internal class SetPortExtended_Request_SpeedFieldDescriptor
		: FieldDescriptor<Ixnedex.Host.Messages.Version1.Structures.PortSpeed, SetPortExtendedRequest>

	{
		/// <summary>
		/// Speed is carried as a PortSpeed enum, and the request's Pack writes it as a single byte.
		/// </summary>
		public SetPortExtended_Request_SpeedFieldDescriptor()
            : base("Speed", "Speed", "Port speed")
        {
            
        }

        public override Ixnedex.Host.Messages.Version1.Structures.PortSpeed GetValue(SetPortExtendedRequest parent)
        {
			return parent.Speed;
        }
        
        /// <summary>
        /// Because this assigns through the Speed property, PropertyChanged is raised only when the
        /// speed actually changes.
        /// </summary>
        public override void SetValue(SetPortExtendedRequest parent,Ixnedex.Host.Messages.Version1.Structures.PortSpeed value)
        {
			parent.Speed = value;
        }
	}



	//
	// Duplex
	//

	internal class SetPortExtended_Request_DuplexFieldDescriptor
		: FieldDescriptor<System.Boolean, SetPortExtendedRequest>

	{
		/// <summary>
		/// Duplex is a plain boolean, like FlowControl, Autonegotiate and LengthErrorDiscard, and
		/// each of these is one byte in the packed request.
		/// </summary>
		public SetPortExtended_Request_DuplexFieldDescriptor()
            : base("Duplex", "Duplex", "Is the port full-duplex?")
        {
            
        }

        public override System.Boolean GetValue(SetPortExtendedRequest parent)
        {
			return parent.Duplex;
        }
        
        public override void SetValue(SetPortExtendedRequest parent,System.Boolean value)
        {
			parent.Duplex = value;
        }
	}



	//
	// FlowControl
	//

	internal class SetPortExtended_Request_FlowControlFieldDescriptor
		: FieldDescriptor<System.Boolean, SetPortExtendedRequest>

	{
		public SetPortExtended_Request_FlowControlFieldDescriptor()
            : base("FlowControl", "Flow Control", "Is flow control enabled?")
        {
            
        }

        public override System.Boolean GetValue(SetPortExtendedRequest parent)
        {
			return parent.FlowControl;
        }
        
        public override void SetValue(SetPortExtendedRequest parent,System.Boolean value)
        {
			parent.FlowControl = value;
        }
	}



	//
	// Autonegotiate
	//

	internal class SetPortExtended_Request_AutonegotiateFieldDescriptor
		: FieldDescriptor<System.Boolean, SetPortExtendedRequest>

	{
		public SetPortExtended_Request_AutonegotiateFieldDescriptor()
            : base("Autonegotiate", "Autonegotiate", "Is auto-negotiation enabled?")
        {
            
        }

        public override System.Boolean GetValue(SetPortExtendedRequest parent)
        {
			return parent.Autonegotiate;
        }
        
        public override void SetValue(SetPortExtendedRequest parent,System.Boolean value)
        {
			parent.Autonegotiate = value;
        }
	}



	//
	// LengthErrorDiscard
	//

	internal class SetPortExtended_Request_LengthErrorDiscardFieldDescriptor
		: FieldDescriptor<System.Boolean, SetPortExtendedRequest>

	{
		public SetPortExtended_Request_LengthErrorDiscardFieldDescriptor()
            : base("LengthErrorDiscard", "Length Error Discard", "Does the port discard frames with length errors?")
        {
            
        }

        public override System.Boolean GetValue(SetPortExtendedRequest parent)
        {
			return parent.LengthErrorDiscard;
        }
        
        public override void SetValue(SetPortExtendedRequest parent,System.Boolean value)
        {
			parent.LengthErrorDiscard = value;
        }
	}



	//
	// Mdi
	//

	internal class SetPortExtended_Request_MdiFieldDescriptor
		: FieldDescriptor<Ixnedex.Host.Messages.Version1.Structures.MdiMode, SetPortExtendedRequest>

	{
		/// <summary>
		/// Mdi uses the MdiMode enum, and a new request starts with MdiMode.None.
		/// </summary>
		public SetPortExtended_Request_MdiFieldDescriptor()
            : base("Mdi", "Mdi", "Mdi Mode?")
        {
            
        }

        public override Ixnedex.Host.Messages.Version1.Structures.MdiMode GetValue(SetPortExtendedRequest parent)
        {
			return parent.Mdi;
        }
        
        public override void SetValue(SetPortExtendedRequest parent,Ixnedex.Host.Messages.Version1.Structures.MdiMode value)
        {
			parent.Mdi = value;
        }
	}



	//
	// FecUp
	//

	internal class SetPortExtended_Request_FecUpFieldDescriptor
		: FieldDescriptor<Ixnedex.Host.Messages.Version1.Structures.FecMode, SetPortExtendedRequest>

	{
		/// <summary>
		/// FecUp and FecDown share the FecMode type but map to separate request properties, and
		/// both default to FecOff.
		/// </summary>
		public SetPortExtended_Request_FecUpFieldDescriptor()
            : base("FecUp", "Fec Up", "Upstream FEC mode?")
        {
            
        }

        public override Ixnedex.Host.Messages.Version1.Structures.FecMode GetValue(SetPortExtendedRequest parent)
        {
			return parent.FecUp;
        }
        
        public override void SetValue(SetPortExtendedRequest parent,Ixnedex.Host.Messages.Version1.Structures.FecMode value)
        {
			parent.FecUp = value;
        }
	}



	//
	// FecDown
	//

	internal class SetPortExtended_Request_FecDownFieldDescriptor
		: FieldDescriptor<Ixnedex.Host.Messages.Version1.Structures.FecMode, SetPortExtendedRequest>

	{
		public SetPortExtended_Request_FecDownFieldDescriptor()
            : base("FecDown", "Fec Down", "Downstream FEC mode?")
        {
            
        }

        public override Ixnedex.Host.Messages.Version1.Structures.FecMode GetValue(SetPortExtendedRequest parent)
        {
			return parent.FecDown;
        }
        
        public override void SetValue(SetPortExtendedRequest parent,Ixnedex.Host.Messages.Version1.Structures.FecMode value)
        {
			parent.FecDown = value;
        }
	}
}
