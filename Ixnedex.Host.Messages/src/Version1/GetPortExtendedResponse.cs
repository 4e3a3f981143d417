/*
 * Models the reply to the port-extended query (message id 0xA1) and registers how its fields are
 * described. GetPortExtendedResponse holds one port label plus ten one-byte settings, raises
 * PropertyChanged whenever a property really changes, and can compare, clone, pack and unpack
 * itself. Pack and Unpack use the same field order, which forms a fixed 18-byte layout that
 * GetByteLength reports. GetPortExtendedDescriptor pairs the request and response types under that
 * id and lists one field descriptor per property. Each field descriptor reads or writes its
 * property on a given message, and the Port descriptor works on both the request and the response.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Message for getting a port extended response message.
	/// </summary>
	public class GetPortExtendedResponse : MessageFramework.PackableNotifyBase, MessageFramework.IMessageResponse, ICloneable, IEquatable<GetPortExtendedResponse>
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public GetPortExtendedResponse()
		{
			// Port starts as a fresh PortLabel, and the setter rejects null, so Port is never
			// null; Pack, Equals and Clone call into it without checking.
			port = new Structures.PortLabel();
			// Defaults go straight into the backing fields, so building an object raises no
			// PropertyChanged events.
			speed = Structures.PortSpeed.TenMbps;
			duplex = false;
			flowControl = false;
			autonegotiate = false;
			lengthErrorDiscard = false;
			mdi = Structures.MdiMode.None;
			enabled = false;
			linked = false;
			fecUp = Structures.FecMode.FecOff;
			fecDown = Structures.FecMode.FecOff;

		}
		private Structures.PortLabel port;
		/// <summary>
		/// Port
		/// <para>Port to manage.</para>
		/// </summary>
		public Structures.PortLabel Port
		{
			get { return port; }
			set
			{
				// The equality test runs before the null test, so assigning the current value does
				// nothing, while assigning null to a non-null Port throws ArgumentNullException.
				if (port == value) return;
				if (value == null) throw new ArgumentNullException();
				port = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Port"));
			}
		}

		private Structures.PortSpeed speed;
		/// <summary>
		/// Speed
		/// <para>Port speed.</para>
		/// </summary>
		public Structures.PortSpeed Speed
		{
			get { return speed; }
			set
			{
				// As in every setter below, an unchanged value returns early, so PropertyChanged
				// fires only on a real change.
				if (speed == value) return;
				speed = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Speed"));
			}
		}

		private bool duplex;
		/// <summary>
		/// Duplex
		/// <para>Is the port full-duplex?</para>
		/// </summary>
		public bool Duplex
		{
			get { return duplex; }
			set
			{
				if (duplex == value) return;
				duplex = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Duplex"));
			}
		}

		private bool flowControl;
		/// <summary>
		/// Flow Control
		/// <para>Is flow control enabled?</para>
		/// </summary>
		public bool FlowControl
		{
			get { return flowControl; }
			set
			{
				if (flowControl == value) return;
				flowControl = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FlowControl"));
			}
		}

		private bool autonegotiate;
		/// <summary>
		/// Autonegotiate
		/// <para>Is auto-negotiation enabled?</para>
		/// </summary>
		public bool Autonegotiate
		{
			get { return autonegotiate; }
			set
			{
				if (autonegotiate == value) return;
				autonegotiate = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Autonegotiate"));
			}
		}

		private bool lengthErrorDiscard;
		/// <summary>
		/// Length Error Discard
		/// <para>Does the port discard frames with length errors?</para>
		/// </summary>
		public bool LengthErrorDiscard
		{
			get { return lengthErrorDiscard; }
			set
			{
				if (lengthErrorDiscard == value) return;
				lengthErrorDiscard = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LengthErrorDiscard"));
			}
		}

		private Structures.MdiMode mdi;
		/// <summary>
		/// Mdi
		/// <para>Mdi mode.</para>
		/// </summary>
		public Structures.MdiMode Mdi
		{
			get { return mdi; }
			set
			{
				if (mdi == value) return;
				mdi = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Mdi"));
			}
		}

		private bool enabled;
		/// <summary>
		/// Enabled
		/// <para>Is the port enabled?</para>
		/// </summary>
		public bool Enabled
		{
			get { return enabled; }
			set
			{
				if (enabled == value) return;
				enabled = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
			}
		}

		private bool linked;
		/// <summary>
		/// Linked
		/// <para>Is the link up?</para>
		/// </summary>
		public bool Linked
		{
			get { return linked; }
			set
			{
				if (linked == value) return;
				linked = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Linked"));
			}
		}

		private Structures.FecMode fecUp;
		/// <summary>
		/// FecUp
		/// <para>Upstream FEC mode.</para>
		/// </summary>
		public Structures.FecMode FecUp
		{
			get { return fecUp; }
			set
			{
				if (fecUp == value) return;
				fecUp = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FecUp"));
			}
		}

		private Structures.FecMode fecDown;
		/// <summary>
		/// FecDown
		/// <para>Downstream FEC mode.</para>
		/// </summary>
		public Structures.FecMode FecDown
		{
			get { return fecDown; }
			set
			{
				if (fecDown == value) return;
				fecDown = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FecDown"));
			}
		}

		#region IMessagePart Members

		/// <summary>
		/// Explicit interface member; this id must match the 0xA1 given to
		/// GetPortExtendedDescriptor so that the framework pairs this response with its request.
		/// </summary>
		ushort MessageFramework.IMessagePart.MessageID
		{
			get { return (ushort)0x00A1; }
		}

		#endregion

		#region Equals
		/// <summary>
		/// Determines if another GetPortExtendedResponse object has the same values for all fields.
		/// </summary>
		/// <param name="other">The GetPortExtendedResponse to compare to this one.</param>
		/// <returns>True only if both GetPortExtendedResponses contain the same data in all fields.</returns>
		public bool Equals(GetPortExtendedResponse other)
		{
			// A null argument yields false; the fields are then compared in declaration order and
			// evaluation stops at the first mismatch, with Port compared through PortLabel's own
			// Equals.
			if (other == null) return false;
			return
				   Port.Equals(other.Port)
				&& Speed.Equals(other.Speed)
				&& Duplex.Equals(other.Duplex)
				&& FlowControl.Equals(other.FlowControl)
				&& Autonegotiate.Equals(other.Autonegotiate)
				&& LengthErrorDiscard.Equals(other.LengthErrorDiscard)
				&& Mdi.Equals(other.Mdi)
				&& Enabled.Equals(other.Enabled)
				&& Linked.Equals(other.Linked)
				&& FecUp.Equals(other.FecUp)
				&& FecDown.Equals(other.FecDown)
				;
		}
		#endregion
		#region As from IPackable
		/// <summary>
		/// Write this object to the given BinaryWriter.
		/// </summary>
		/// <param name="writer">The BinaryWriter to which to write this object.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// The write order here is the wire layout; Unpack must read in the same order and
			// GetByteLength must count the same fields, or later fields will be misread.
			Port.Pack(writer);
			// Each enum is narrowed to one byte, and BinaryWriter writes each bool as one byte, so
			// every field after Port takes exactly one byte.
			writer.Write((byte)Speed);
			writer.Write(Duplex);
			writer.Write(FlowControl);
			writer.Write(Autonegotiate);
			writer.Write(LengthErrorDiscard);
			writer.Write((byte)Mdi);
			writer.Write(Enabled);
			writer.Write(Linked);
			writer.Write((byte)FecUp);
			writer.Write((byte)FecDown);
		}
		/// <summary>
		/// Read this object from the given BinaryReader.
		/// </summary>
		/// <param name="reader">The BinaryReader from which to obtain data for this object.</param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			// Only a MessageUnpackException from Port is wrapped, prefixing "Port" to its failure
			// path; any other exception from PortLabel.Unpack passes through unchanged.
			try
			{
				Port.Unpack(reader);
			}
			catch (MessageFramework.MessageUnpackException ex)
			{
				throw new MessageFramework.MessageUnpackException("Port", ex.FailurePath);
			}

			try
			{
				// Casting a byte to an enum does no range check, so a byte with no named member is
				// stored as is.
				Speed = (Structures.PortSpeed)reader.ReadByte();
			}
			catch(Exception)
			{
				// Any failure, such as the stream ending early, is replaced with an exception
				// naming only this field; fields read before it keep their new values and have
				// already raised PropertyChanged.
				throw new MessageFramework.MessageUnpackException("Speed");
			}
			try
			{
				// ReadBoolean treats any nonzero byte as true, so unpacking then packing turns
				// such a byte into 1.
				Duplex = reader.ReadBoolean();
			}
			catch(Exception)
			{
				throw new MessageFramework.MessageUnpackException("Duplex");
			}
			try
			{
				FlowControl = reader.ReadBoolean();
			}
			catch(Exception)
			{
				throw new MessageFramework.MessageUnpackException("FlowControl");
			}
			try
			{
				Autonegotiate = reader.ReadBoolean();
			}
			catch(Exception)
			{
				throw new MessageFramework.MessageUnpackException("Autonegotiate");
			}
			try
			{
				LengthErrorDiscard = reader.ReadBoolean();
			}
			catch(Exception)
			{
				throw new MessageFramework.MessageUnpackException("LengthErrorDiscard");
			}
			try
			{
				Mdi = (Structures.MdiMode)reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageFramework.MessageUnpackException("Mdi");
			}
			try
			{
				Enabled = reader.ReadBoolean();
			}
			catch(Exception)
			{
				throw new MessageFramework.MessageUnpackException("Enabled");
			}
			try
			{
				Linked = reader.ReadBoolean();
			}
			catch(Exception)
			{
				throw new MessageFramework.MessageUnpackException("Linked");
			}
			try
			{
				FecUp = (Structures.FecMode)reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageFramework.MessageUnpackException("FecUp");
			}
			try
			{
				FecDown = (Structures.FecMode)reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageFramework.MessageUnpackException("FecDown");
			}
		}
		/// <summary>
		/// The total number of bytes that this object will occupy.
		/// </summary>
		/// <returns>Number of bytes that this object will occupy.</returns>
		public virtual int GetByteLength()
		{
			// The total is fixed: 8 for Port plus ten one-byte fields, 8 + 10 = 18, whatever the
			// values.
			int result = 0;
			// Port is counted as 8 bytes and not asked for its size, so this has to be kept in
			// step with PortLabel.Pack.
			result += 8 ; // for Port
			result += 1;  // for Speed
			result += 1;  // for Duplex
			result += 1;  // for FlowControl
			result += 1;  // for Autonegotiate
			result += 1;  // for LengthErrorDiscard
			result += 1;  // for Mdi
			result += 1;  // for Enabled
			result += 1;  // for Linked
			result += 1;  // for FecUp
			result += 1;  // for FecDown
			return result;
		}
		#endregion

		#region ICloneable Members
		/// <summary>
		/// Create a deep copy of this GetPortExtendedResponse.
		/// </summary>
		/// <returns>The new, unconnected deep copy of this GetPortExtendedResponse.</returns>
		public GetPortExtendedResponse Clone()
		{
			// The new object starts from constructor defaults; each assignment below fires
			// PropertyChanged on the copy only if the value differs from that default.
			GetPortExtendedResponse result = new GetPortExtendedResponse();
			// Port is cloned, so the copy and the source do not share one PortLabel instance; the
			// other fields are value types and are copied directly.
			result.Port = this.Port.Clone();
			result.Speed = this.Speed;
			result.Duplex = this.Duplex;
			result.FlowControl = this.FlowControl;
			result.Autonegotiate = this.Autonegotiate;
			result.LengthErrorDiscard = this.LengthErrorDiscard;
			result.Mdi = this.Mdi;
			result.Enabled = this.Enabled;
			result.Linked = this.Linked;
			result.FecUp = this.FecUp;
			result.FecDown = this.FecDown;
			return result;
		}
		/// <summary>
		/// Explicit ICloneable member so callers with only an ICloneable still get the typed deep
		/// copy.
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	}
}

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Registers the query: passes the request type, the response type, the 0xA1 id, a short name,
	/// a display name, a description and the PortManagement category to the base descriptor.
	/// </summary>
	internal class GetPortExtendedDescriptor : MessageFramework.MessageDescriptor
	{
		public GetPortExtendedDescriptor()
			: base(
			typeof(Ixnedex.Host.Messages.Version1.GetPortExtendedRequest),
			typeof(Ixnedex.Host.Messages.Version1.GetPortExtendedResponse),
			(ushort)0xA1,
			"GetPortExtended",
			"Get Port Extended",
			"Manage port parameters (ext)",
			Categories.PortManagement)
		{
		}
		/// <summary>
		/// Returns a new empty array on each call, so no request converters are offered.
		/// </summary>
		public override IEnumerable<MessageFramework.IMessageConverter> RequestConverters
		{
			get
			{
				return new MessageFramework.IMessageConverter[0];
			}
		}

		/// <summary>
		/// Likewise yields no response converters.
		/// </summary>
		public override IEnumerable<MessageFramework.IMessageConverter> ResponseConverters
		{
			get
			{
				return new MessageFramework.IMessageConverter[0];
			}
		}
		/// <summary>
		/// Builds new descriptor instances on each call; this list is the same as
		/// GetResponseFields, with the Port ID field first.
		/// </summary>
		public override IEnumerable<MessageFramework.IFieldDescriptor> GetAllFields()
		{
			return new MessageFramework.IFieldDescriptor[] 
			{
				new GetPortExtended_IDField_PortFieldDescriptor(),
				new GetPortExtended_Response_SpeedFieldDescriptor(),
				new GetPortExtended_Response_DuplexFieldDescriptor(),
				new GetPortExtended_Response_FlowControlFieldDescriptor(),
				new GetPortExtended_Response_AutonegotiateFieldDescriptor(),
				new GetPortExtended_Response_LengthErrorDiscardFieldDescriptor(),
				new GetPortExtended_Response_MdiFieldDescriptor(),
				new GetPortExtended_Response_EnabledFieldDescriptor(),
				new GetPortExtended_Response_LinkedFieldDescriptor(),
				new GetPortExtended_Response_FecUpFieldDescriptor(),
				new GetPortExtended_Response_FecDownFieldDescriptor(),
			};
		}
		/// <summary>
		/// Port is the only identifying field, shared by the request and the response.
		/// </summary>
		public override IEnumerable<MessageFramework.IFieldDescriptor> GetIDFields()
		{
			return new MessageFramework.IFieldDescriptor[] 
			{
				new GetPortExtended_IDField_PortFieldDescriptor(),
			};
		}
		/// <summary>
		/// The request carries only the Port that identifies which port to read.
		/// </summary>
		public override IEnumerable<MessageFramework.IFieldDescriptor> GetRequestFields()
		{
			return new MessageFramework.IFieldDescriptor[] 
			{
				new GetPortExtended_IDField_PortFieldDescriptor(),
			};
		}
		/// <summary>
		/// Response fields in the same order as Pack writes them.
		/// </summary>
		public override IEnumerable<MessageFramework.IFieldDescriptor> GetResponseFields()
		{
			return new MessageFramework.IFieldDescriptor[] 
			{
				new GetPortExtended_IDField_PortFieldDescriptor(),
				new GetPortExtended_Response_SpeedFieldDescriptor(),
				new GetPortExtended_Response_DuplexFieldDescriptor(),
				new GetPortExtended_Response_FlowControlFieldDescriptor(),
				new GetPortExtended_Response_AutonegotiateFieldDescriptor(),
				new GetPortExtended_Response_LengthErrorDiscardFieldDescriptor(),
				new GetPortExtended_Response_MdiFieldDescriptor(),
				new GetPortExtended_Response_EnabledFieldDescriptor(),
				new GetPortExtended_Response_LinkedFieldDescriptor(),
				new GetPortExtended_Response_FecUpFieldDescriptor(),
				new GetPortExtended_Response_FecDownFieldDescriptor(),
			};
		}
	}
}

// IDField Port
namespace Ixnedex.Host.Messages.Version1
{
	// Port
	internal class GetPortExtended_IDField_PortFieldDescriptor : MessageFramework.FieldDescriptor<Structures.PortLabel, GetPortExtendedRequest, GetPortExtendedResponse>
	{
		/// <summary>
		/// Takes a PortLabel and implements getter and setter pairs for both message types, so the
		/// same descriptor reads the ID from a request or a response.
		/// </summary>
		public GetPortExtended_IDField_PortFieldDescriptor() : base("Port", "Port", "Port to manage")
		{
		}
		#region IFieldDescriptor<PortLabel,GetPortExtendedRequest> Members
		/// <summary>
		/// Setting through the descriptor goes through the Port property, so a null value throws
		/// there.
		/// </summary>
		public override Structures.PortLabel GetValue(GetPortExtendedRequest parent) { return parent.Port; }
		public override void SetValue(GetPortExtendedRequest parent, Structures.PortLabel value) { parent.Port = value; }
		#endregion

		#region IFieldDescriptor<PortLabel,GetPortExtendedResponse> Members
		public override Structures.PortLabel GetValue(GetPortExtendedResponse parent) { return parent.Port; }
		public override void SetValue(GetPortExtendedResponse parent, Structures.PortLabel value) { parent.Port = value; }
		#endregion

	}
}

// Speed
namespace Ixnedex.Host.Messages.Version1
{
	// Speed
	internal class GetPortExtended_Response_SpeedFieldDescriptor : MessageFramework.FieldDescriptor<Structures.PortSpeed, GetPortExtendedResponse>
	{
		/// <summary>
		/// Response-only descriptors pass a field name, a display label and a description to the
		/// base, then route GetValue and SetValue to the matching property.
		/// </summary>
		public GetPortExtended_Response_SpeedFieldDescriptor() : base("Speed", "Speed", "Port speed")
		{
		}
		#region IFieldDescriptor<PortSpeed,GetPortExtendedResponse> Members
		public override Structures.PortSpeed GetValue(GetPortExtendedResponse parent) { return parent.Speed; }
		/// <summary>
		/// Assigning through the descriptor uses the property setter, so change notification
		/// behaves as for a direct assignment.
		/// </summary>
		public override void SetValue(GetPortExtendedResponse parent, Structures.PortSpeed value) { parent.Speed = value; }
		#endregion

	}
}

// Duplex
namespace Ixnedex.Host.Messages.Version1
{
	// Duplex
	internal class GetPortExtended_Response_DuplexFieldDescriptor : MessageFramework.FieldDescriptor<bool, GetPortExtendedResponse>
	{
		public GetPortExtended_Response_DuplexFieldDescriptor() : base("Duplex", "Duplex", "Is the port full-duplex?")
		{
		}
		#region IFieldDescriptor<bool,GetPortExtendedResponse> Members
		public override bool GetValue(GetPortExtendedResponse parent) { return parent.Duplex; }
		public override void SetValue(GetPortExtendedResponse parent, bool value) { parent.Duplex = value; }
		#endregion

	}
}

// FlowControl
namespace Ixnedex.Host.Messages.Version1
{
	// FlowControl
	internal class GetPortExtended_Response_FlowControlFieldDescriptor : MessageFramework.FieldDescriptor<bool, GetPortExtendedResponse>
	{
		public GetPortExtended_Response_FlowControlFieldDescriptor() : base("FlowControl", "Flow Control", "Is flow control enabled?")
		{
		}
		#region IFieldDescriptor<bool,GetPortExtendedResponse> Members
		public override bool GetValue(GetPortExtendedResponse parent) { return parent.FlowControl; }
		public override void SetValue(GetPortExtendedResponse parent, bool value) { parent.FlowControl = value; }
		#endregion

	}
}

// Autonegotiate
namespace Ixnedex.Host.Messages.Version1
{
	// Autonegotiate
	internal class GetPortExtended_Response_AutonegotiateFieldDescriptor : MessageFramework.FieldDescriptor<bool, GetPortExtendedResponse>
	{
		public GetPortExtended_Response_AutonegotiateFieldDescriptor() : base("Autonegotiate", "Autonegotiate", "Is auto-negotiation enabled?")
		{
		}
		#region IFieldDescriptor<bool,GetPortExtendedResponse> Members
		public override bool GetValue(GetPortExtendedResponse parent) { return parent.Autonegotiate; }
		public override void SetValue(GetPortExtendedResponse parent, bool value) { parent.Autonegotiate = value; }
		#endregion

	}
}

// LengthErrorDiscard
namespace Ixnedex.Host.Messages.Version1
{
	// LengthErrorDiscard
	internal class GetPortExtended_Response_LengthErrorDiscardFieldDescriptor : MessageFramework.FieldDescriptor<bool, GetPortExtendedResponse>
	{
		public GetPortExtended_Response_LengthErrorDiscardFieldDescriptor() : base("LengthErrorDiscard", "Length Error Discard", "Does the port discard frames with length errors?")
		{
		}
		#region IFieldDescriptor<bool,GetPortExtendedResponse> Members
		public override bool GetValue(GetPortExtendedResponse parent) { return parent.LengthErrorDiscard; }
		public override void SetValue(GetPortExtendedResponse parent, bool value) { parent.LengthErrorDiscard = value; }
		#endregion

	}
}

// Mdi
namespace Ixnedex.Host.Messages.Version1
{
	// Mdi
	internal class GetPortExtended_Response_MdiFieldDescriptor : MessageFramework.FieldDescriptor<Structures.MdiMode, GetPortExtendedResponse>
	{
		/// <summary>
		/// The Mdi value is passed as the MdiMode enum, the same type that Pack narrows to one
		/// byte.
		/// </summary>
		public GetPortExtended_Response_MdiFieldDescriptor() : base("Mdi", "Mdi", "Mdi Mode?")
		{
		}
		#region IFieldDescriptor<MdiMode,GetPortExtendedResponse> Members
		public override Structures.MdiMode GetValue(GetPortExtendedResponse parent) { return parent.Mdi; }
		public override void SetValue(GetPortExtendedResponse parent, Structures.MdiMode value) { parent.Mdi = value; }
		#endregion

	}
}

// Enabled
namespace Ixnedex.Host.Messages.Version1
{
	// Enabled
	internal class GetPortExtended_Response_EnabledFieldDescriptor : MessageFramework.FieldDescriptor<bool, GetPortExtendedResponse>
	{
		public GetPortExtended_Response_EnabledFieldDescriptor() : base("Enabled", "Enabled", "Is the port enabled?")
		{
		}
		#region IFieldDescriptor<bool,GetPortExtendedResponse> Members
		public override bool GetValue(GetPortExtendedResponse parent) { return parent.Enabled; }
		public override void SetValue(GetPortExtendedResponse parent, bool value) { parent.Enabled = value; }
		#endregion

	}
}

// Linked
namespace Ixnedex.Host.Messages.Version1
{
	// Linked
	internal class GetPortExtended_Response_LinkedFieldDescriptor : MessageFramework.FieldDescriptor<bool, GetPortExtendedResponse>
	{
		public GetPortExtended_Response_LinkedFieldDescriptor() : base("Linked", "Linked", "Is the link up?")
		{
		}
		#region IFieldDescriptor<bool,GetPortExtendedResponse> Members
		public override bool GetValue(GetPortExtendedResponse parent) { return parent.Linked; }
		public override void SetValue(GetPortExtendedResponse parent, bool value) { parent.Linked = value; }
		#endregion

	}
}

// FecUp
namespace Ixnedex.Host.Messages.Version1
{
	// FecUp
	internal class GetPortExtended_Response_FecUpFieldDescriptor : MessageFramework.FieldDescriptor<Structures.FecMode, GetPortExtendedResponse>
	{
		/// <summary>
		/// Upstream and downstream FEC use the same FecMode enum and are kept as two independent
		/// fields.
		/// </summary>
		public GetPortExtended_Response_FecUpFieldDescriptor() : base("FecUp", "Fec Up", "Upstream FEC mode?")
		{
		}
		#region IFieldDescriptor<FecMode,GetPortExtendedResponse> Members
		public override Structures.FecMode GetValue(GetPortExtendedResponse parent) { return parent.FecUp; }
		public override void SetValue(GetPortExtendedResponse parent, Structures.FecMode value) { parent.FecUp = value; }
		#endregion

	}
}

// FecDown
namespace Ixnedex.Host.Messages.Version1
{
	// FecDown
	internal class GetPortExtended_Response_FecDownFieldDescriptor : MessageFramework.FieldDescriptor<Structures.FecMode, GetPortExtendedResponse>
	{
		public GetPortExtended_Response_FecDownFieldDescriptor() : base("FecDown", "Fec Down", "Downstream FEC mode?")
		{
		}
		#region IFieldDescriptor<FecMode,GetPortExtendedResponse> Members
		/// <summary>
		/// Reads FecDown, the last field that Pack writes and Unpack reads.
		/// </summary>
		public override Structures.FecMode GetValue(GetPortExtendedResponse parent) { return parent.FecDown; }
		public override void SetValue(GetPortExtendedResponse parent, Structures.FecMode value) { parent.FecDown = value; }
		#endregion

	}
}
