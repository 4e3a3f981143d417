using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;

#pragma warning disable 0219

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// A utility class to help simplify sending the OnuOpticalTxPower message
	/// </summary>
	public class OnuOpticalTxPowerUtil : PackableNotifyBase, ICloneable, IEquatable<OnuOpticalTxPowerUtil>
	{
		private OltCommunication olt;

		private MacAddress onu;
		/// <summary>
		/// ONU
		/// </summary>
		public MacAddress Onu
		{
			get { return onu; }
			set
			{
				// The equality check runs before the null check, so assigning null while the field
				// is already null returns quietly instead of throwing.
				if (value == Onu) { return; }
				if (value == null) { throw new ArgumentNullException(); }

				onu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
			}
		}

		private bool powerOff;
		/// <summary>
		/// Whether or not the transmit power is shut off
		/// </summary>
		public bool PowerOff
		{
			get { return powerOff; }
			set
			{
				if (value == PowerOff) { return; }

				powerOff = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PowerOff"));
			}
		}

		private byte duration;
		/// <summary>
		/// How long to shut the power off, in seconds -- a value of 0xFF implies permanently
		/// </summary>
		public byte Duration
		{
			get { return duration; }
			set
			{
				if (value == Duration) { return; }

				duration = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Duration"));
			}
		}


		/// <summary>
		/// Constructs a new OnuOpticalTxPowerUtil
		/// </summary>
		/// <param name="olt">The OltCommunication object to use for sending the request</param>
		public OnuOpticalTxPowerUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);

			// Starts from a fresh MacAddress so Pack, Equals and Clone never meet a null ONU.
			onu = new MacAddress();
			powerOff = false;
			duration = 0;
		}

		/// <summary>
		/// Constructs a new OnuOpticalTxPowerUtil, unbound to any OltCommunication object
		/// </summary>
		public OnuOpticalTxPowerUtil()
			: this(null)
		{
		}

		/// <summary>
		/// Sets the OltCommunication object to use for communication by this object
		/// </summary>
		/// <param name="olt">The OltCommunication object to use for sending the request</param>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// Send the request, and throw any errors that occur
		/// </summary>
		public void Send()
		{
			// Errors carried in the result are raised here as exceptions; use TrySend to inspect a
			// failed result instead.
			TrySend().ThrowErrorExceptions();
		}

		/// <summary>
		/// Send the request
		/// </summary>
		/// <returns>The response</returns>
		public OnuOpticalTxPowerRequest.SendResult TrySend()
		{
			OnuOpticalTxPowerRequest request = new OnuOpticalTxPowerRequest();
			request.Onu = Onu;
			request.PowerOff = PowerOff;
			request.Duration = Duration;

			// With no OLT bound (the parameterless constructor passes null), this call goes to a
			// null reference, so ReInitializeOltConnection must run first.
			OnuOpticalTxPowerRequest.SendResult result = request.TrySend(olt);

			if (result.IsSuccess)
			{
				// On success the ONU address is replaced by the one echoed in the response, so
				// later edits and sends use the OLT's copy; SendResult has already checked that
				// the two are equal.
				Onu = result.Response.Onu;
			}

			return result;
		}


		#region Clone Stuff
		/// <summary>
		/// Clone this OnuOpticalTxPowerUtil
		/// </summary>
		/// <returns>The cloned OnuOpticalTxPowerUtil</returns>
		public OnuOpticalTxPowerUtil Clone()
		{
			OnuOpticalTxPowerUtil ret = new OnuOpticalTxPowerUtil(olt);

			// The ONU is cloned so the copy does not share a mutable MacAddress with this object;
			// the OLT connection is shared.
			ret.Onu = Onu.Clone();
			ret.PowerOff = PowerOff;
			ret.Duration = Duration;

			return ret;
		}

		object ICloneable.Clone() { return Clone(); }
		#endregion

		#region IEquatable<OnuOpticalTxPowerUtil> Stuff
		/// <summary>
		/// Determines whether this OnuOpticalTxPowerUtil is equal to another
		/// </summary>
		/// <param name="other">The other OnuOpticalTxPowerUtil</param>
		/// <returns>Equality</returns>
		public bool Equals(OnuOpticalTxPowerUtil other)
		{
			if (other == null) { return false; }

			// The OLT connection takes no part in equality; two utilities bound to different OLTs
			// compare equal when their fields match.
			return Onu.Equals(other.Onu) &&
				PowerOff.Equals(other.PowerOff) &&
				Duration.Equals(other.Duration);
		}
		#endregion

		/// <summary>
		/// Packs this object into a writer. This is the design-time usage scenario of Pack
		/// </summary>
		/// <param name="writer">The writer to pack into</param>
		public override void Pack(BinaryWriter writer)
		{
			// Field order here must match Unpack and the request's wire layout: 6-byte MAC, 1-byte
			// bool, 1-byte duration.
			Onu.Pack(writer);
			writer.Write(PowerOff);
			writer.Write(Duration);

		}

		/// <summary>
		/// Unpacks this object from a reader. This is the design-time usage scenario of Unpack
		/// </summary>
		/// <param name="reader">The reader to unpack from</param>
		public override void Unpack(BinaryReader reader)
		{
			// Each field is wrapped on its own so the exception names the field where the data ran
			// short or went bad.
			try { Onu.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("Onu"); }

			try { PowerOff = reader.ReadBoolean(); }
			catch (Exception) { throw new MessageUnpackException("PowerOff"); }

			try { Duration = reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("Duration"); }

		}

	}
}
