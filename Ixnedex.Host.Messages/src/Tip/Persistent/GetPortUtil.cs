/*
 * Holds a local copy of every Get Port value and refreshes it by sending a GetPortRequest through
 * a stored OltCommunication, copying a successful response's values into its own properties. Each
 * property setter raises PropertyChanged only when the value really changes, so the object can
 * back a bound UI. The connection can be given to the constructor or set later with
 * ReInitializeOltConnection, and it must be set before Get or TryGet run. Pack and Unpack write
 * and read the fields in one fixed order, and the last byte is optional: HasExtraPacketFiltering
 * decides whether Pack writes it, and Unpack sets that flag from whether any bytes remain.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using System.ComponentModel;
using Utilities;
using PortSpeed = Ixnedex.Host.Messages.Tip.Structures.PortSpeed;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// This is a utility class which contains identical fields to Get Port.
	/// This class contains an additional OltCommunication object and utility send method
	/// which provides a clean way of sending Get Port messages and updating this
	/// object with the responses.
	/// </summary>
	public class GetPortUtil : PackableNotifyBase, ICloneable, IEquatable<GetPortUtil>
	{
		/// <summary>
		/// Read only by TryGet and Clone; it stays null when the parameterless constructor is used
		/// and no connection is set later.
		/// </summary>
		private OltCommunication olt;
		private PortLabel port;
		private PortSpeed speed;
		private Boolean duplex;
		private Boolean flowControl;
		private Boolean autonegotiate;
		private Boolean lengthErrorDiscard;
		private Boolean enabled;
		private Boolean linked;
		private MdiMode mdiMode;
		private FecMode fecUp;
		private FecMode fecDown;
		private RamanMitigationMode ramanMitigation;
		private Boolean extraPacketFiltering;
		/// <summary>
		/// Starts true, so a newly built object packs the trailing ExtraPacketFiltering byte;
		/// Unpack overwrites it from the stream and TryGet copies it from the response.
		/// </summary>
		private Boolean hasExtraPacketFiltering = true;

		/// <summary>
		/// Main constructor for the utility class.
		/// </summary>
		/// <param name="olt">OltCommunication object to use for all Send messages. Can be set later via ReInitializeOltConnection.</param>
		public GetPortUtil(OltCommunication olt)
		{
			// A null connection is accepted here; nothing checks it until a send uses it.
			ReInitializeOltConnection(olt);
			port = new PortLabel();
			// Defaults are written to the fields, not the properties, so construction raises no
			// PropertyChanged events.
			speed = PortSpeed.TenMbps;
			duplex = false;
			flowControl = false;
			autonegotiate = false;
			lengthErrorDiscard = false;
			enabled = false;
			linked = false;
			mdiMode = MdiMode.None;
			fecUp = FecMode.Off;
			fecDown = FecMode.Off;
			ramanMitigation = RamanMitigationMode.Off;
			extraPacketFiltering = false;

		}

		/// <summary>
		/// Convenience other-constructor which uses a null OltCommunication object.
		/// Allows the class to be easily defined within a UserControl without needing to 
		/// pass a value in the constructor.
		/// </summary>
		public GetPortUtil() : this((OltCommunication)null)
		{
		}

		public PortLabel Port
		{
			get
			{
				return port;
			}
			set
			{
				if (value == Port)
				{
					return;
				}

				// Port starts as a new PortLabel and null is rejected here, so Pack, Unpack,
				// Equals and Clone can use Port without a null check.
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				port = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Port"));
			}
		}

		public PortSpeed Speed
		{
			get
			{
				return speed;
			}
			set
			{
				// This guard appears in every value setter below: assigning the current value
				// returns early, so a TryGet that brings back unchanged values raises no events
				// for them.
				if (value == Speed)
				{
					return;
				}

				speed = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Speed"));
			}
		}

		public Boolean Duplex
		{
			get
			{
				return duplex;
			}
			set
			{
				if (value == Duplex)
				{
					return;
				}

				duplex = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Duplex"));
			}
		}

		public Boolean FlowControl
		{
			get
			{
				return flowControl;
			}
			set
			{
				if (value == FlowControl)
				{
					return;
				}

				flowControl = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FlowControl"));
			}
		}

		public Boolean Autonegotiate
		{
			get
			{
				return autonegotiate;
			}
			set
			{
				if (value == Autonegotiate)
				{
					return;
				}

				autonegotiate = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Autonegotiate"));
			}
		}

		public Boolean LengthErrorDiscard
		{
			get
			{
				return lengthErrorDiscard;
			}
			set
			{
				if (value == LengthErrorDiscard)
				{
					return;
				}

				lengthErrorDiscard = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LengthErrorDiscard"));
			}
		}

		public Boolean Enabled
		{
			get
			{
				return enabled;
			}
			set
			{
				if (value == Enabled)
				{
					return;
				}

				enabled = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
			}
		}

		public Boolean Linked
		{
			get
			{
				return linked;
			}
			set
			{
				if (value == Linked)
				{
					return;
				}

				linked = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Linked"));
			}
		}

		public MdiMode MdiMode
		{
			get
			{
				return mdiMode;
			}
			set
			{
				if (value == MdiMode)
				{
					return;
				}

				mdiMode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MdiMode"));
			}
		}

		public FecMode FecUp
		{
			get
			{
				return fecUp;
			}
			set
			{
				if (value == FecUp)
				{
					return;
				}

				fecUp = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FecUp"));
			}
		}

		public FecMode FecDown
		{
			get
			{
				return fecDown;
			}
			set
			{
				if (value == FecDown)
				{
					return;
				}

				fecDown = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FecDown"));
			}
		}

		public RamanMitigationMode RamanMitigation
		{
			get
			{
				return ramanMitigation;
			}
			set
			{
				if (value == RamanMitigation)
				{
					return;
				}

				ramanMitigation = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RamanMitigation"));
			}
		}

		public Boolean ExtraPacketFiltering
		{
			get
			{
				return extraPacketFiltering;
			}
			set
			{
				if (value == ExtraPacketFiltering)
				{
					return;
				}

				extraPacketFiltering = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ExtraPacketFiltering"));
			}
		}

		/// <summary>
		/// Allows property HasExtraPacketFiltering to be set
		/// </summary>
		public Boolean HasExtraPacketFiltering
		{
			get
			{
				return hasExtraPacketFiltering;
			}
			// Unlike the other setters, this one has no equality guard and raises no
			// PropertyChanged.
			set
			{
				hasExtraPacketFiltering = value;
			}
		}

		/// <summary>
		/// Allows the utility to switch its connection to a different OltCommunication object.
		/// </summary>
		/// <param name="olt">OltCommunication object to use for all Send messages.</param>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			// Only swaps the reference; later TryGet and Clone calls use the new connection.
			this.olt = olt;
		}

		/// <summary>
		/// Send a Get Port request, sends and updates this object to the response.
		/// Will perform null check on OltCommunication object and throw if null is encountered.
		/// </summary>
		public void Get()
		{
			// Delegates to TryGet, so on success the properties are already updated before the
			// result is checked for communication errors that throw.
			TryGet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Send a Get Port request, sends and updates this object to the response.
		/// Does not check if OltCommunication object is null.
		/// Returns the response message for convenience.
		/// </summary>
		/// <returns>
		/// The response to the get Port request.<see cref="GetPortRequest.SendResult"/>
		/// </returns>
		public GetPortRequest.SendResult TryGet()
		{
			GetPortRequest req = new GetPortRequest();
			// The port label is the only value sent; the other properties are outputs filled from
			// the response.
			req.Port = this.Port;
			var result = req.TrySend(olt);
			// On failure nothing is copied, so the object keeps its previous values and the caller
			// inspects the returned result.
			if (result.IsSuccess)
			{
				// The response's PortLabel object is assigned as is; it is not cloned here, unlike
				// in Clone.
				this.Port = result.Response.Port;
				this.Speed = result.Response.Speed;
				this.Duplex = result.Response.Duplex;
				this.FlowControl = result.Response.FlowControl;
				this.Autonegotiate = result.Response.Autonegotiate;
				this.LengthErrorDiscard = result.Response.LengthErrorDiscard;
				this.Enabled = result.Response.Enabled;
				this.Linked = result.Response.Linked;
				this.MdiMode = result.Response.MdiMode;
				this.FecUp = result.Response.FecUp;
				this.FecDown = result.Response.FecDown;
				this.RamanMitigation = result.Response.RamanMitigation;
				this.ExtraPacketFiltering = result.Response.ExtraPacketFiltering;
				// Copied so that a later Pack includes or omits the trailing byte the same way the
				// response object does.
				this.HasExtraPacketFiltering = result.Response.HasExtraPacketFiltering;
			}
			return result;
		}

		public GetPortUtil Clone()
		{
			// The clone shares the same connection object; Port is deep-copied through its Clone
			// method, and the other properties are value types.
			GetPortUtil clone = new GetPortUtil(olt);
			clone.Port = this.Port.Clone();
			clone.Speed = this.Speed;
			clone.Duplex = this.Duplex;
			clone.FlowControl = this.FlowControl;
			clone.Autonegotiate = this.Autonegotiate;
			clone.LengthErrorDiscard = this.LengthErrorDiscard;
			clone.Enabled = this.Enabled;
			clone.Linked = this.Linked;
			clone.MdiMode = this.MdiMode;
			clone.FecUp = this.FecUp;
			clone.FecDown = this.FecDown;
			clone.RamanMitigation = this.RamanMitigation;
			clone.ExtraPacketFiltering = this.ExtraPacketFiltering;
			clone.HasExtraPacketFiltering = this.HasExtraPacketFiltering;
			return clone;
		}

		#region ICloneable Members

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		public bool Equals(GetPortUtil other)
		{
			if (other == null)
			{
				return false;
			}

			// Every property is compared, HasExtraPacketFiltering included, but the connection is
			// not, so two utilities bound to different connections can be equal.
			return
			Port.Equals(other.Port) &&
			(Speed.Equals(other.Speed) &&
			Duplex.Equals(other.Duplex) &&
			FlowControl.Equals(other.FlowControl) &&
			Autonegotiate.Equals(other.Autonegotiate) &&
			LengthErrorDiscard.Equals(other.LengthErrorDiscard) &&
			Enabled.Equals(other.Enabled) &&
			Linked.Equals(other.Linked) &&
			MdiMode.Equals(other.MdiMode) &&
			FecUp.Equals(other.FecUp) &&
			FecDown.Equals(other.FecDown) &&
			RamanMitigation.Equals(other.RamanMitigation) &&
			ExtraPacketFiltering.Equals(other.ExtraPacketFiltering) &&
			HasExtraPacketFiltering.Equals(other.HasExtraPacketFiltering)
			);
		}

		#region Pack and Unpack

		public override void Pack(BinaryWriter writer)
		{
			// Layout: the port label, the speed byte, six booleans of one byte each, four mode
			// bytes, then the optional filtering byte. If a PortLabel takes 8 bytes, as the
			// protection-switch message's GetByteLength counts it, this gives 8+1+6+4+1 = 20
			// bytes, or 19 without the last one.
			Port.Pack(writer);
			writer.Write((Byte)Speed);
			writer.Write(Duplex);
			writer.Write(FlowControl);
			writer.Write(Autonegotiate);
			writer.Write(LengthErrorDiscard);
			writer.Write(Enabled);
			writer.Write(Linked);
			writer.Write((Byte)MdiMode);
			writer.Write((Byte)FecUp);
			writer.Write((Byte)FecDown);
			writer.Write((Byte)RamanMitigation);
			// This field must stay last, because Unpack detects it only by the bytes left over
			// after RamanMitigation.
			if (HasExtraPacketFiltering)
			{
				writer.Write(ExtraPacketFiltering);
			}

		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Each read has its own try block, so the MessageUnpackException names the first
				// field that failed; for example, a 10-byte stream with an 8-byte port reads Speed
				// and Duplex, then fails on FlowControl.
				Port.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Port");
			}

			try
			{
				// Values pass through the property setters, so unpacking raises PropertyChanged
				// for each field whose value differs from the current one.
				Speed = (PortSpeed)reader.ReadByte();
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
				MdiMode = (MdiMode)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("MdiMode");
			}

			try
			{
				FecUp = (FecMode)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("FecUp");
			}

			try
			{
				FecDown = (FecMode)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("FecDown");
			}

			try
			{
				RamanMitigation = (RamanMitigationMode)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("RamanMitigation");
			}

			try
			{
				// Any byte left in the underlying stream after RamanMitigation is taken as this
				// field. A 20-byte stream sets the flag true and reads it. A 19-byte stream sets
				// the flag false and leaves ExtraPacketFiltering at its previous value. Reading
				// Length and Position requires a seekable stream; if they throw, the error is
				// reported as ExtraPacketFiltering.
				hasExtraPacketFiltering = reader.BaseStream.Length - reader.BaseStream.Position >= 1;
				if (HasExtraPacketFiltering)
				{
					ExtraPacketFiltering = reader.ReadBoolean();
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ExtraPacketFiltering");
			}
		}
		#endregion //Pack and Unpack
	}
}
