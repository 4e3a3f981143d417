using System;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip.Persistent {
	/// <summary>
	/// <para>Set OLT Clock Transport Configuration utility class.</para>
	/// </summary>
	public class SetOltClockTransportConfigurationUtil : PackableNotifyBase, ICloneable, IEquatable<SetOltClockTransportConfigurationUtil> {
		#region Variables
		/// <summary>
		/// The connection is kept with the settings so that Set can send without a connection being
		/// passed each time.
		/// </summary>
		private OltCommunication olt;
		private Int32 latencyAdjustment;
		private Boolean initializeClockTransportFirmware;
		private Boolean onePpsOamOutput;
		private UInt32 nominal1PpsInterval;
		#endregion
		#region Initializers
		/// <summary>
		/// The connection may be null, which the empty constructor relies on; in that case the
		/// settings can still be edited, but a send has no connection to use.
		/// </summary>
		public SetOltClockTransportConfigurationUtil(OltCommunication olt) {
			this.ReInitializeOltConnection(olt);
			latencyAdjustment = 0;
			initializeClockTransportFirmware = false;
			onePpsOamOutput = false;
			nominal1PpsInterval = 0;
		} // public SetOltClockTransportConfigurationUtil(OltCommunication olt)
		/// <summary>
		/// <para>Empty constructor exists for the purposes of serialization</para>
		/// </summary>
		public SetOltClockTransportConfigurationUtil()
			: this(null) {
		} // public SetOltClockTransportConfigurationUtil()
		#endregion
		public Int32 LatencyAdjustment {
			// The getter simply returns the value of the field
			get { return this.latencyAdjustment; }
			// the setter raises the PropertyChanged event only if the new value differs from the old one
			set {
				if (value == this.LatencyAdjustment) return;
				this.latencyAdjustment = value;
				this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LatencyAdjustment"));
			}
		} // public Int32 LatencyAdjustment
		public Boolean InitializeClockTransportFirmware {
			// The getter simply returns the value of the field
			get { return this.initializeClockTransportFirmware; }
			// the setter raises the PropertyChanged event only if the new value differs from the old one
			set {
				if (value == this.InitializeClockTransportFirmware) return;
				this.initializeClockTransportFirmware = value;
				this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("InitializeClockTransportFirmware"));
			}
		} // public Boolean InitializeClockTransportFirmware
		public Boolean OnePpsOamOutput {
			// The getter simply returns the value of the field
			get { return this.onePpsOamOutput; }
			// the setter raises the PropertyChanged event only if the new value differs from the old one
			set {
				if (value == this.OnePpsOamOutput) return;
				this.onePpsOamOutput = value;
				this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OnePpsOamOutput"));
			}
		} // public Boolean OnePpsOamOutput
		public UInt32 Nominal1PpsInterval {
			// The getter simply returns the value of the field
			get { return this.nominal1PpsInterval; }
			// the setter raises the PropertyChanged event only if the new value differs from the old one
			set {
				if (value == this.Nominal1PpsInterval) return;
				this.nominal1PpsInterval = value;
				this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Nominal1PpsInterval"));
			}
		} // public UInt32 Nominal1PpsInterval
		/// <summary>
		/// <para>Re-initializes the OLT connection used to communicate messages.</para>
		/// </summary>
		/// <param name="olt">The olt connection to use.  Setting this to null will disconnect this utility class from no communication.</param>
		public void ReInitializeOltConnection(OltCommunication olt) {
			// The connection can be swapped at any time, and the next TrySet uses whatever is
			// stored here.
			this.olt = olt;
		} // public void ReInitializeOltConnection(OltCommunication olt)
		/// <summary>
		/// <para>Sends the set request.  Throws an exception if a communication error occured.</para>
		/// </summary>
		public void Set() {
			// Goes through TrySet and throws on any failed result, so a return means the device
			// accepted the settings.
			this.TrySet().ThrowErrorExceptions();
		} // public void Set()
		/// <summary>
		/// <para>Attempts to send the set request.</para>
		/// </summary>
		public SetOltClockTransportConfigurationRequest.SendResult TrySet() {
			// A new request is built on every call, so later changes to this object never reach a
			// request that was already sent.
			SetOltClockTransportConfigurationRequest request = new SetOltClockTransportConfigurationRequest();
			request.LatencyAdjustment = LatencyAdjustment;
			request.InitializeClockTransportFirmware = InitializeClockTransportFirmware;
			request.OnePpsOamOutput = OnePpsOamOutput;
			request.Nominal1PpsInterval = Nominal1PpsInterval;
			var response = request.TrySend(this.olt);
			return response;
		} // public SetOltClockTransportConfigurationRequest.SendResult TrySet()
		#region ICloneable Interface Implementation
		/// <summary>
		/// <para>Makes a copy of a SetOltClockTransportConfigurationUtil utility.</para>
		/// </summary>
		/// <returns>
		/// <para>A SetOltClockTransportConfigurationUtil</para>
		/// </returns>
		public SetOltClockTransportConfigurationUtil Clone() {
			// The copy shares the same connection object, while the settings are copied by value.
			SetOltClockTransportConfigurationUtil copy = new SetOltClockTransportConfigurationUtil(this.olt);
			copy.LatencyAdjustment = this.LatencyAdjustment;
			copy.InitializeClockTransportFirmware = this.InitializeClockTransportFirmware;
			copy.OnePpsOamOutput = this.OnePpsOamOutput;
			copy.Nominal1PpsInterval = this.Nominal1PpsInterval;
			return copy;
		} // public SetOltClockTransportConfigurationUtil Clone()
		/// <summary>
		/// <para>Makes a copy of a SetOltClockTransportConfigurationUtil utility.</para>
		/// </summary>
		/// <returns>
		/// <para>A copy of the utility as an Object type (you'll need to cast it to SetOltClockTransportConfigurationUtil)</para>
		/// </returns>
		object System.ICloneable.Clone() {
			return this.Clone();
		} // public object Clone()
		#endregion
		#region IEquatable<SetOltClockTransportConfigurationUtil> Interface Implementation
		/// <summary>
		/// <para>Checks if this utility is equal to another, by comparing the various properties.</para>
		/// </summary>
		/// <returns>
		/// <para>True if this is equal to the isOther parameter. False if not.</para>
		/// </returns>
		/// <param name="other">
		/// <para>A SetOltClockTransportConfigurationUtil utility to compare to this one.</para>
		/// </param>
		public bool Equals(SetOltClockTransportConfigurationUtil other) {
			// Only the four settings are compared; two helpers bound to different connections
			// still count as equal.
			if ((object) other == null) return false;
			return 
				this.LatencyAdjustment.Equals(other.LatencyAdjustment)
				&& this.InitializeClockTransportFirmware.Equals(other.InitializeClockTransportFirmware)
				&& this.OnePpsOamOutput.Equals(other.OnePpsOamOutput)
				&& this.Nominal1PpsInterval.Equals(other.Nominal1PpsInterval);
		} // public bool Equals(SetOltClockTransportConfigurationUtil other)
		#endregion
		#region IBytePackable Interface Implementation
		/// <summary>
		/// The helper packs with the same 10-byte layout as the request, so packed settings from
		/// one can be read as the other.
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer) {
			writer.Write(this.LatencyAdjustment);
			writer.Write(this.InitializeClockTransportFirmware);
			writer.Write(this.OnePpsOamOutput);
			writer.Write(this.Nominal1PpsInterval);
		} // public override void Pack(System.IO.BinaryWriter writer)
		/// <summary>
		/// The connection is not part of the packed data, so after unpacking it keeps whatever was
		/// set before.
		/// </summary>
		public override void Unpack(System.IO.BinaryReader reader) {
			// LatencyAdjustment
			try {
				this.LatencyAdjustment = reader.ReadInt32();
			} catch (Exception e) {
				throw new MessageUnpackException("LatencyAdjustment");
			}
			// InitializeClockTransportFirmware
			try {
				this.InitializeClockTransportFirmware = reader.ReadBoolean();
			} catch (Exception e) {
				throw new MessageUnpackException("InitializeClockTransportFirmware");
			}
			// OnePpsOamOutput
			try {
				this.OnePpsOamOutput = reader.ReadBoolean();
			} catch (Exception e) {
				throw new MessageUnpackException("OnePpsOamOutput");
			}
			// Nominal1PpsInterval
			try {
				this.Nominal1PpsInterval = reader.ReadUInt32();
			} catch (Exception e) {
				throw new MessageUnpackException("Nominal1PpsInterval");
			}
		} // public override void Unpack(System.IO.BinaryReader reader)
		#endregion
	} // public class SetOltClockTransportConfigurationUtil : PackableNotifyBase, ICloneable, IEquatable<SetOltClockTransportConfigurationUtil>
} // namespace Ixnedex.Host.Messages.Tip.Persistent
