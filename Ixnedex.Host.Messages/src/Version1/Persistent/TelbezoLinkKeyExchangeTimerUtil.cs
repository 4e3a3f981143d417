using System;
using System.IO;
using System.ComponentModel;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	public class TelbezoLinkKeyExchangeTimerUtil :
		PackableNotifyBase,
		ICloneable,
		IEquatable<TelbezoLinkKeyExchangeTimerUtil>
	{
		/// <summary>
		/// The connection may be null, as with the parameterless constructor; TryGet and TrySet
		/// send through it without a check.
		/// </summary>
		OltCommunication olt;
		private MacAddress targetLink;
		private System.UInt16 timer;

		/// <summary>
		/// The connection is stored before the fields are set up; ReInitializeOltConnection can
		/// swap it later without touching the saved values.
		/// </summary>
		public TelbezoLinkKeyExchangeTimerUtil(OltCommunication olt)
			:base()
		{
			ReInitializeOltConnection(olt);

			targetLink = new MacAddress();
			timer = 0;
		}

		public TelbezoLinkKeyExchangeTimerUtil()
			: this(null)
		{
		}

		public MacAddress TargetLink
		{
			get { return targetLink; }
			set
			{
				if (value == this.TargetLink) return;
				if (value == null) throw new ArgumentNullException();
				this.targetLink = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetLink"));
			}
		}

		public System.UInt16 Timer
		{
			get { return timer; }
			set
			{
				if (value.Equals(this.Timer)) return;
				this.timer = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Timer"));
			}
		}




		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// Gets the value of the Get Telbezo Link Key Exchange Timer in SLU and updates the local values.
		/// </summary>
		/// <exception cref="System.ArgumentNullException" />
		/// <exception cref="System.IO.IOException" />
		/// <exception cref="OperationTimeoutException" />
		/// <exception cref="InvalidResponseException" />
		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Attempts to get the value of the Get Telbezo Link Key Exchange Timer in SLU and updates the local values.
		/// </summary>
		/// <exception cref="System.ArgumentNullException" />
		/// <returns></returns>
		public GetTelbezoLinkKeyExchangeTimerRequest.SendResult TryGet()
		{
			var request = new GetTelbezoLinkKeyExchangeTimerRequest();
			request.TargetLink = TargetLink;
			// Local values change only on success, so after a failed send the object keeps its old
			// link and timer.
			var result = request.TrySend(olt);
			if (result.IsSuccess)
			{
				// Assigning the echoed link raises PropertyChanged only if it differs from the
				// current one; SendResult has already checked that the two are equal.
				TargetLink = result.Response.TargetLink;
				Timer = result.Response.Timer;
			}
			return result;
		}

		/// <summary>
		/// Sets the value of the Set Telbezo Link Key Exchange Timer in SLU.
		/// </summary>
		/// <exception cref="System.ArgumentNullException" />
		/// <exception cref="System.IO.IOException" />
		/// <exception cref="OperationTimeoutException" />
		/// <exception cref="InvalidResponseException" />
		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Attempts to set the value of the Set Telbezo Link Key Exchange Timer in SLU.
		/// </summary>
		/// <exception cref="System.ArgumentNullException" />
		/// <returns></returns>
		public SetTelbezoLinkKeyExchangeTimerRequest.SendResult TrySet()
		{
			var request = new SetTelbezoLinkKeyExchangeTimerRequest();
			request.TargetLink = TargetLink;
			request.Timer = Timer;
			var result = request.TrySend(olt);
			// A Set reply updates only the link; the local Timer is left as it was sent.
			if (result.IsSuccess)
			{
				TargetLink = result.Response.TargetLink;
			}
			return result;
		}


		#region Copying

		public TelbezoLinkKeyExchangeTimerUtil Clone()
		{
			// The clone shares the same connection object; only the MAC address is deep-copied.
			TelbezoLinkKeyExchangeTimerUtil result = new TelbezoLinkKeyExchangeTimerUtil(olt);
			result.TargetLink = this.TargetLink.Clone();
			result.Timer = this.Timer;
			return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		#region Comparison

		public bool Equals(TelbezoLinkKeyExchangeTimerUtil other)
		{
			if ((object)other == null) return false;

			if (!this.TargetLink.Equals(other.TargetLink)) return false;
			if (!this.Timer.Equals(other.Timer)) return false;

			return true;
		}

		#endregion

		#region Serialization

		public override void Pack(BinaryWriter writer)
		{
			this.TargetLink.Pack(writer);
			// This uses the same layout as the Get response body: a 6-byte MAC, then a
			// little-endian UInt16 timer.
			writer.Write(this.Timer);
		}

		public override void Unpack(BinaryReader reader)
		{
			try { this.TargetLink.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("TargetLink"); }
			try { this.Timer = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("Timer"); }
		}

		#endregion
		
	}
}
