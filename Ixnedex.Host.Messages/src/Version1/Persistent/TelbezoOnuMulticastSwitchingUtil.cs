using System;
using System.IO;
using System.ComponentModel;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	public class TelbezoOnuMulticastSwitchingUtil :
		PackableNotifyBase,
		ICloneable,
		IEquatable<TelbezoOnuMulticastSwitchingUtil>
	{
		/// <summary>
		/// The connection may be null, as with the parameterless constructor; TryGet and TrySet
		/// send through it without a check.
		/// </summary>
		OltCommunication olt;
		private MacAddress targetOnu;
		private TelbezoOnuMulticastSwitchingMode mode;

		public TelbezoOnuMulticastSwitchingUtil(OltCommunication olt)
			:base()
		{
			ReInitializeOltConnection(olt);

			targetOnu = new MacAddress();
			mode = TelbezoOnuMulticastSwitchingMode.IgmpSnooping;
		}

		public TelbezoOnuMulticastSwitchingUtil()
			: this(null)
		{
		}

		public MacAddress TargetOnu
		{
			get { return targetOnu; }
			set
			{
				if (value == this.TargetOnu) return;
				if (value == null) throw new ArgumentNullException();
				this.targetOnu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
			}
		}

		public TelbezoOnuMulticastSwitchingMode Mode
		{
			get { return mode; }
			set
			{
				if (value.Equals(this.Mode)) return;
				this.mode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Mode"));
			}
		}




		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// Gets the value of the Get Telbezo Onu Multicast Switching in SLU and updates the local values.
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
		/// Attempts to get the value of the Get Telbezo Onu Multicast Switching in SLU and updates the local values.
		/// </summary>
		/// <exception cref="System.ArgumentNullException" />
		/// <returns></returns>
		public GetTelbezoOnuMulticastSwitchingRequest.SendResult TryGet()
		{
			var request = new GetTelbezoOnuMulticastSwitchingRequest();
			request.TargetOnu = TargetOnu;
			// Local values change only on success, so after a failed send the object keeps its old
			// ONU and mode.
			var result = request.TrySend(olt);
			if (result.IsSuccess)
			{
				TargetOnu = result.Response.TargetOnu;
				Mode = result.Response.Mode;
			}
			return result;
		}

		/// <summary>
		/// Sets the value of the Set Telbezo Onu Multicast Switching in SLU.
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
		/// Attempts to set the value of the Set Telbezo Onu Multicast Switching in SLU.
		/// </summary>
		/// <exception cref="System.ArgumentNullException" />
		/// <returns></returns>
		public SetTelbezoOnuMulticastSwitchingRequest.SendResult TrySet()
		{
			var request = new SetTelbezoOnuMulticastSwitchingRequest();
			request.TargetOnu = TargetOnu;
			request.Mode = Mode;
			var result = request.TrySend(olt);
			// A Set reply updates only the ONU address; the local Mode is left as it was sent.
			if (result.IsSuccess)
			{
				TargetOnu = result.Response.TargetOnu;
			}
			return result;
		}


		#region Copying

		public TelbezoOnuMulticastSwitchingUtil Clone()
		{
			// The clone shares the same connection object; only the MAC address is deep-copied.
			TelbezoOnuMulticastSwitchingUtil result = new TelbezoOnuMulticastSwitchingUtil(olt);
			result.TargetOnu = this.TargetOnu.Clone();
			result.Mode = this.Mode;
			return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		#region Comparison

		public bool Equals(TelbezoOnuMulticastSwitchingUtil other)
		{
			if ((object)other == null) return false;

			if (!this.TargetOnu.Equals(other.TargetOnu)) return false;
			if (!this.Mode.Equals(other.Mode)) return false;

			return true;
		}

		#endregion

		#region Serialization

		public override void Pack(BinaryWriter writer)
		{
			this.TargetOnu.Pack(writer);
			// This uses the same layout as the Get response body: a 6-byte MAC, then a 1-byte
			// mode.
			writer.Write((byte)this.Mode);
		}

		public override void Unpack(BinaryReader reader)
		{
			try { this.TargetOnu.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("TargetOnu"); }
			// As in the response class, an unknown byte value is stored without any check.
			try { this.Mode = (TelbezoOnuMulticastSwitchingMode)reader.ReadByte(); } catch(Exception) { throw new MessageUnpackException("Mode"); }
		}

		#endregion
		
	}
}
