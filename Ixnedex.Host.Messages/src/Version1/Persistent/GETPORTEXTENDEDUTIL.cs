using System;
using OltCommunicationLib;
using System.ComponentModel;
namespace Ixnedex.Host.Messages.Version1.Persistent
{
	/// <summary>
	/// The GetPortExtendedUtil provides a simple interface to the Ixnedex EMS protocol to obtain a port extended response message. The object maintains
	/// a copy of the OltCommunication object, which is used for every message it sends.
	/// </summary>
	public class GetPortExtendedUtil : MessageFramework.PackableNotifyBase, ICloneable, IEquatable<GetPortExtendedUtil>
	{
		/// <summary>
		/// Null until ReInitializeOltConnection is given a connection, and after the parameterless
		/// constructor it stays null. TryGet passes this value straight to TrySend.
		/// </summary>
		private OltCommunication olt;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="olt">The initial communications object to use for this utility object.</param>
		public GetPortExtendedUtil(OltCommunication olt)
		{
			// The connection is stored before the fields are set; this order has no effect on the
			// result, since no property setter runs here.
			ReInitializeOltConnection(olt);
			port = new Structures.PortLabel();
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
		/// <summary>
		/// Default Constructor
		/// </summary>
		/// <remarks>If you use this constructor, you must set the OltCommunication object to use using the ReInitializeOltConnection method before sending messages.</remarks>
		public GetPortExtendedUtil()
			: this(null)
		{
		}
		private Structures.PortLabel port;
		/// <summary>
		/// Port
		/// <para>(Port to manage)</para>
		/// </summary>
		public Structures.PortLabel Port
		{
			get { return port; }
			set
			{
				if (port == value) return;
				if (value == null) throw new ArgumentNullException();
				port = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Port"));
			}
		}

		private Structures.PortSpeed speed;
		/// <summary>
		/// Speed
		/// <para>(Port speed)</para>
		/// </summary>
		public Structures.PortSpeed Speed
		{
			get { return speed; }
			set
			{
				if (speed == value) return;
				speed = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Speed"));
			}
		}

		private bool duplex;
		/// <summary>
		/// Duplex
		/// <para>(Is the port full-duplex?)</para>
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
		/// <para>(Is flow control enabled?)</para>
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
		/// <para>(Is auto-negotiation enabled?)</para>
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
		/// <para>(Does the port discard frames with length errors?)</para>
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
		/// <para>(Mdi mode)</para>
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
		/// <para>(Is the port enabled?)</para>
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
		/// <para>(Is the link up?)</para>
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
		/// <para>(Upstream FEC mode)</para>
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
		/// <para>(Downstream FEC mode)</para>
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

		#region Communication Functions
		/// <summary>
		/// Change the communication utilized for sending all further messages with this utility.
		/// </summary>
		/// <param name="olt">The new communication object to utilize.</param>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			// Only the reference is kept. Clone passes the same object on, so clones send over one
			// shared connection.
			this.olt = olt;
		}
		/// <summary>
		/// Send the GetPortExtended message using the previously utilized communication object. An exception is thrown if
		/// an error is encountered at any step along the path- timeout, bad checksum, packet error, opcode mismatch, etc.
		/// </summary>
		public void Get()
		{
			// Same as TryGet, but any error recorded in the result is raised as an exception
			// instead of being returned.
			TryGet().ThrowErrorExceptions();
		}
		/// <summary>
		/// Send the GetPortExtended message using the previously utilized communication object. Any return value is packaged as a
		/// SendResult object, which contains all relevant information including {timeout, checksum status, and receipt status, etc.}
		/// </summary>
		/// <returns>The results of the send operation, including the response and all related communications status data.</returns>
		public GetPortExtendedRequest.SendResult TryGet()
		{
			GetPortExtendedRequest request = new GetPortExtendedRequest();
			// The current Port is copied into the request, so the query asks about whichever port
			// this object was last given or last loaded.
			request.Port = Port;
			GetPortExtendedRequest.SendResult result = request.TrySend(this.olt);
			// On failure no field is touched and the previous values remain. On success each field
			// is copied from the response, and each property raises PropertyChanged only when its
			// value actually differs.
			if (result.IsSuccess)
			{
				// This takes the response's own label instance, not a copy, so this object and the
				// response share one Port object afterwards.
				this.Port = result.Response.Port;
				this.Speed = result.Response.Speed;
				this.Duplex = result.Response.Duplex;
				this.FlowControl = result.Response.FlowControl;
				this.Autonegotiate = result.Response.Autonegotiate;
				this.LengthErrorDiscard = result.Response.LengthErrorDiscard;
				this.Mdi = result.Response.Mdi;
				this.Enabled = result.Response.Enabled;
				this.Linked = result.Response.Linked;
				this.FecUp = result.Response.FecUp;
				this.FecDown = result.Response.FecDown;
			}
			return result;
		}
		#endregion
		#region ICloneable Members

		/// <summary>
		/// Create a deep copy of this GetPortExtendedUtil.
		/// </summary>
		/// <returns>The new deep copy of this GetPortExtendedUtil.</returns>
		public GetPortExtendedUtil Clone()
		{
			// Uses the same connection object as this one, so only the field values are
			// independent; Port is cloned and the rest are copied as values.
			GetPortExtendedUtil result = new GetPortExtendedUtil(olt);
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
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
		#region Equality

		/// <summary>
		/// Determines if another GetPortExtendedUtil object has the same values for all fields.
		/// </summary>
		/// <param name="other">The GetPortExtendedUtil to compare to this one.</param>
		/// <returns>True only if both GetPortExtendedUtils contain the same data in all fields.</returns>
		public bool Equals(GetPortExtendedUtil other)
		{
			// The connection is not part of the comparison, so two utilities on different
			// connections can still be equal.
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
			// Same layout as GetPortExtendedResponse.Pack: the port label, then ten one-byte
			// fields, 18 bytes if the label is 8. Keep the two classes in step.
			Port.Pack(writer);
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
			try
			{
				// Unpack fills the existing Port instance in place; every other field goes through
				// its setter, so a field whose value changes raises PropertyChanged while
				// unpacking.
				Port.Unpack(reader);
			}
			catch (MessageFramework.MessageUnpackException ex)
			{
				throw new MessageFramework.MessageUnpackException("Port", ex.FailurePath);
			}

			try
			{
				Speed = (Structures.PortSpeed)reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageFramework.MessageUnpackException("Speed");
			}
			try
			{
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
		#endregion
	}
}
