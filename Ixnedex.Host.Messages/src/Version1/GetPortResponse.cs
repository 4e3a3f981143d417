/*
 * Holds the GetPort reply: a port label, a speed byte and six port flags, followed by an optional
 * trailing MDI mode byte. Pack and Unpack walk the fields in one fixed order, and GetByteLength
 * counts the same bytes, so the three must change together. Presence of the MDI mode byte is
 * tracked in HasMdiMode: Unpack infers it from the bytes left in the stream, Pack and
 * GetByteLength consult it, and Equals and Clone include it. Apart from HasMdiMode, each property
 * setter raises PropertyChanged only when its value actually changes.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	public class GetPortResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetPortResponse>
	{
		#region Constructors

		/// <summary>
		/// The defaults describe a disabled, unlinked, half-duplex 10 Mbps port with no MDI mode;
		/// HasMdiMode starts true from its initializer, so a new response packs 16 bytes.
		/// </summary>
		public GetPortResponse()
		{
			port = new PortLabel();
			speed = PortSpeed.TenMbps;
			duplex = false;
			flowControl = false;
			autonegotiate = false;
			lengthErrorDiscard = false;
			enabled = false;
			linked = false;
			mdiMode = MdiMode.None;
		}
		#endregion
		#region Fields

		private PortLabel port;
		private PortSpeed speed;
		private bool duplex;
		private bool flowControl;
		private bool autonegotiate;
		private bool lengthErrorDiscard;
		private bool enabled;
		private bool linked;
		private MdiMode mdiMode;

		#endregion

		#region Properties
		public PortLabel Port
		{
			get { return port; }
			set
			{
				if (value == Port)
					return;
				if (value == null) throw new ArgumentNullException();

				port = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Port"));
			}
		}

		public PortSpeed Speed
		{
			get { return speed; }
			set
			{
				if (value == Speed)
					return;

				speed = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Speed"));
			}
		}

		public bool Duplex
		{
			get { return duplex; }
			set
			{
				if (value == Duplex)
					return;

				duplex = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Duplex"));
			}
		}

		public bool FlowControl
		{
			get { return flowControl; }
			set
			{
				if (value == FlowControl)
					return;

				flowControl = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FlowControl"));
			}
		}

		public bool Autonegotiate
		{
			get { return autonegotiate; }
			set
			{
				if (value == Autonegotiate)
					return;

				autonegotiate = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Autonegotiate"));
			}
		}

		public bool LengthErrorDiscard
		{
			get { return lengthErrorDiscard; }
			set
			{
				if (value == LengthErrorDiscard)
					return;

				lengthErrorDiscard = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LengthErrorDiscard"));
			}
		}

		public bool Enabled
		{
			get { return enabled; }
			set
			{
				if (value == Enabled)
					return;

				enabled = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
			}
		}

		public bool Linked
		{
			get { return linked; }
			set
			{
				if (value == Linked)
					return;

				linked = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Linked"));
			}
		}

		public MdiMode MdiMode
		{
			get { return mdiMode; }
			set
			{
				if (value == MdiMode)
					return;

				mdiMode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MdiMode"));
			}
		}

		/// <summary>
		/// Starts true, so responses built locally include the MDI mode byte; only Unpack or an
		/// explicit assignment turns it off.
		/// </summary>
		private bool hasMdiMode = true;

		public bool HasMdiMode
		{
			get { return hasMdiMode; }
			// A plain setter with no PropertyChanged notification, unlike the other properties.
			set { hasMdiMode = value; }
		}
		#endregion

		#region Interface Implementations
		#region IMessageResponse

		ushort IMessagePart.MessageID
		{
			get { return (ushort) Codes.GetPort; }
		}
		#endregion // IMessageResponse

		/// <summary>
		/// Compares every field, HasMdiMode included, so two replies with equal values are unequal
		/// when only one of them carries the MDI byte.
		/// </summary>
		public bool Equals(GetPortResponse other)
		{
			if (other == null)
				return false;
			return Port.Equals(other.Port) &&
				Speed.Equals(other.Speed) &&
				Duplex.Equals(other.Duplex) &&
				FlowControl.Equals(other.FlowControl) &&
				Autonegotiate.Equals(other.Autonegotiate) &&
				LengthErrorDiscard.Equals(other.LengthErrorDiscard) &&
				Enabled.Equals(other.Enabled) &&
				Linked.Equals(other.Linked) &&
				MdiMode.Equals(other.MdiMode) &&
				HasMdiMode == other.HasMdiMode;
		}

		/// <summary>
		/// BinaryWriter writes each bool as one byte and Speed is cast to one byte, so after the
		/// port, which GetByteLength counts as 8 bytes, the layout is seven fixed bytes plus the
		/// optional MDI mode byte.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			Port.Pack(writer);
			writer.Write((byte) Speed);
			writer.Write(Duplex);
			writer.Write(FlowControl);
			writer.Write(Autonegotiate);
			writer.Write(LengthErrorDiscard);
			writer.Write(Enabled);
			writer.Write(Linked);
			if (HasMdiMode)
				writer.Write((byte) MdiMode);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				Port.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Port");
			}

			try
			{
				// The byte is cast without a range check, so any value read becomes a PortSpeed.
				Speed = (PortSpeed) reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Speed");
			}

			try
			{
				Duplex = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Duplex");
			}

			try
			{
				FlowControl = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("FlowControl");
			}

			try
			{
				Autonegotiate = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Autonegotiate");
			}

			try
			{
				LengthErrorDiscard = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("LengthErrorDiscard");
			}

			try
			{
				Enabled = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Enabled");
			}

			try
			{
				Linked = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Linked");
			}

			try
			{
				// Requires a stream that reports Length and Position. If Linked was read at
				// position 15 of a 16-byte stream, one byte remains and the flag is set; in a
				// 15-byte stream none remains, the flag is cleared and MdiMode keeps its current
				// value.
				hasMdiMode = (reader.BaseStream.Length - reader.BaseStream.Position) >= 1;
				if (HasMdiMode)
					MdiMode = (MdiMode) reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("MdiMode");
			}
		}

		/// <summary>
		/// Example: 8 for the port, 1 for Speed and 6 for the flags gives 15, plus 1 when
		/// HasMdiMode is true, for 16.
		/// </summary>
		public virtual int GetByteLength()
		{
			var result = 0;
			result += 8;
			result += 1;
			result += 1;
			result += 1;
			result += 1;
			result += 1;
			result += 1;
			result += 1;
			if (HasMdiMode)
				result += 1;
			return result;
		}

		/// <summary>
		/// Also copies HasMdiMode, so a clone of a reply without the MDI byte packs the same 15
		/// bytes.
		/// </summary>
		public GetPortResponse Clone()
		{
			var result = new GetPortResponse();
			result.Port = Port.Clone();
			result.Speed = Speed;
			result.Duplex = Duplex;
			result.FlowControl = FlowControl;
			result.Autonegotiate = Autonegotiate;
			result.LengthErrorDiscard = LengthErrorDiscard;
			result.Enabled = Enabled;
			result.Linked = Linked;
			result.MdiMode = MdiMode;
			result.HasMdiMode = HasMdiMode;
			return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion
	}
}
