using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// <para>Set OLT Clock Transport Configuration request message</para>
	/// </summary>
	/// <remarks>This message contains the following fields...<list type="bullet"><item><description><para>LatencyAdjustment: OLT side latency adjustment in the unit of TQ/2
	///(0 = TK3723 EVB and 1PPS source in point-blank range)</para></description></item><item><description><para>InitializeClockTransportFirmware: Whether or not to initialize the OLT clock transport firmware</para></description></item><item><description><para>OnePpsOamOutput: Whether or not to enable 1 PPS OAM output</para></description></item><item><description><para>Nominal1PpsInterval: Nominal 1PPS interval, or “VCO bias” in the unit of TQ
	///(62,500,000 for 1.000,000 sec. Do not deviate by more than +/-5%) </para></description></item></list></remarks> 
	public class SetOltClockTransportConfigurationRequest : PackableNotifyBase, IMessageRequest, IEquatable<SetOltClockTransportConfigurationRequest> {
		#region Variables
		/// <summary>
		/// Field order here matches Pack, Unpack and GetByteLength; changing one without the others
		/// breaks the wire format.
		/// </summary>
		private Int32 latencyAdjustment;
		private Boolean initializeClockTransportFirmware;
		private Boolean onePpsOamOutput;
		/// <summary>
		/// Measured in TQ. The field description gives 62,500,000 for one second, so 1 TQ is 16 ns,
		/// and the +/-5% limit runs from 59,375,000 to 65,625,000. Nothing in this class enforces
		/// that range.
		/// </summary>
		private UInt32 nominal1PpsInterval;
		#endregion
		#region Initializers
		/// <summary>
		/// <para>Empty constructor exists for the purposes of serialization</para>
		/// </summary>
		public SetOltClockTransportConfigurationRequest() {
			// The default of 0 for Nominal1PpsInterval falls outside the allowed band, so a
			// request built empty needs this value set before sending.
			latencyAdjustment = 0;
			initializeClockTransportFirmware = false;
			onePpsOamOutput = false;
			nominal1PpsInterval = 0;
		} // public SetOltClockTransportConfigurationRequest()
		/// <summary>
		/// <para>Parameterized constructor.</para>
		/// </summary>
		public SetOltClockTransportConfigurationRequest(Int32 latencyAdjustment, Boolean initializeClockTransportFirmware, Boolean onePpsOamOutput, UInt32 nominal1PpsInterval)
			: this() {
			this.LatencyAdjustment = latencyAdjustment;
			this.InitializeClockTransportFirmware = initializeClockTransportFirmware;
			this.OnePpsOamOutput = onePpsOamOutput;
			this.Nominal1PpsInterval = nominal1PpsInterval;
		} // public SetOltClockTransportConfigurationRequest(Int32 latencyAdjustment, Boolean initializeClockTransportFirmware, Boolean onePpsOamOutput, UInt32 nominal1PpsInterval)
		#endregion
		public Int32 LatencyAdjustment {
			// The getter simply returns the value of the field
			get { return this.latencyAdjustment; }
			// the setter raises the PropertyChanged event only if the new value differs from the old one
			set {
				// Comparing against the property first means no PropertyChanged event fires when
				// the value is unchanged.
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
		#region IMessagePart Interface Implementation
		UInt16 IMessagePart.MessageID {
			// Request and response share message ID 207, which the descriptor also registers.
			get { return 207; }
		} // UInt16 IMessagePart.MessageID
		#endregion
		#region Send Methods
		/// <summary>
		/// <para>Attempts to send the Set OLT Clock Transport Configuration message.</para>
		/// </summary>
		public SendResult TrySend(OltCommunication olt) {
			return new SendResult(olt.Send(this, new SetOltClockTransportConfigurationResponse()));
		} // public SendResult TrySend(OltCommunication olt)
		/// <summary>
		/// <para>Checks for a both valid response and IO Success before returning, as opposed to <see cref="TrySend(OltCommunication olt)">TrySend</see>.</para>
		/// </summary>
		/// <example>
		/// <code language="C#">
		/// try {
		///    SendResult result = request.Send(oltCommunication);
		///    // success response received
		///    if (result.Response.Something != "abc") throw new InvalidOperationException();
		///} catch (OltFailureException) {
		///    // OLT could not accept request
		///} catch (TimeoutException) {
		///    // OLT communication timed out without any response
		///} catch (OperationCanceledException) {
		///    // OLT communication was canceled by either end
		///} catch (Exception) {
		///    // Something unexpected went wrong.
		///}
		/// </code>
		/// </example>
		/// <exception cref="OltResultTypeException"/> <exception cref="OltResultCodeException"/> <exception cref="OperationCanceledException"/> <exception cref="TimeoutException"/> <exception cref="OltFailureException">General purpose OLT failure, if no more specific failure is available.</exception> <exception cref="UnknownResultException"/> <exception cref="LinkIoException"/> <exception cref="UnknownStreamException"/> <exception cref="Exception"/>
		public SendResult Send(OltCommunication olt) {
			SendResult result = this.TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		} // public SendResult Send(OltCommunication olt)
		/// <summary>
		/// <para>Attempts to send the Set OLT Clock Transport Configuration message, with specified timeout to use.</para>
		/// </summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
			return new SendResult(olt.Send(this, new SetOltClockTransportConfigurationResponse(), timeout));
		} // public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		/// <summary>
		/// <para>Checks for a both valid response and IO Success before returning, as opposed to <see cref="TrySend(OltCommunication olt, TimeSpan timeout)">TrySend</see>.</para>
		/// </summary>
		/// <example>
		/// <code language="C#">
		/// try {
		///    SendResult result = request.Send(oltCommunication);
		///    // success response received
		///    if (result.Response.Something != "abc") throw new InvalidOperationException();
		///} catch (OltFailureException) {
		///    // OLT could not accept request
		///} catch (TimeoutException) {
		///    // OLT communication timed out without any response
		///} catch (OperationCanceledException) {
		///    // OLT communication was canceled by either end
		///} catch (Exception) {
		///    // Something unexpected went wrong.
		///}
		/// </code>
		/// </example>
		/// <exception cref="OltResultTypeException"/> <exception cref="OltResultCodeException"/> <exception cref="OperationCanceledException"/> <exception cref="TimeoutException"/> <exception cref="OltFailureException">General purpose OLT failure, if no more specific failure is available.</exception> <exception cref="UnknownResultException"/> <exception cref="LinkIoException"/> <exception cref="UnknownStreamException"/> <exception cref="Exception"/>
		public SendResult Send(OltCommunication olt, TimeSpan timeout) {
			SendResult result = this.TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		} // public SendResult Send(OltCommunication olt, TimeSpan timeout)
		/// <summary>
		/// <para>Attempts to send the Set OLT Clock Transport Configuration message, with specified timeout to use.</para>
		/// </summary>
		public SendResult TrySend(OltCommunication olt, int timeoutMs) {
			return new SendResult(olt.Send(this, new SetOltClockTransportConfigurationResponse(), timeoutMs));
		} // public SendResult TrySend(OltCommunication olt, int timeoutMs)
		/// <summary>
		/// <para>Checks for a both valid response and IO Success before returning, as opposed to <see cref="TrySend(OltCommunication olt, int timeoutMs)">TrySend</see>.</para>
		/// </summary>
		/// <example>
		/// <code language="C#">
		/// try {
		///    SendResult result = request.Send(oltCommunication);
		///    // success response received
		///    if (result.Response.Something != "abc") throw new InvalidOperationException();
		///} catch (OltFailureException) {
		///    // OLT could not accept request
		///} catch (TimeoutException) {
		///    // OLT communication timed out without any response
		///} catch (OperationCanceledException) {
		///    // OLT communication was canceled by either end
		///} catch (Exception) {
		///    // Something unexpected went wrong.
		///}
		/// </code>
		/// </example>
		/// <exception cref="OltResultTypeException"/> <exception cref="OltResultCodeException"/> <exception cref="OperationCanceledException"/> <exception cref="TimeoutException"/> <exception cref="OltFailureException">General purpose OLT failure, if no more specific failure is available.</exception> <exception cref="UnknownResultException"/> <exception cref="LinkIoException"/> <exception cref="UnknownStreamException"/> <exception cref="Exception"/>
		public SendResult Send(OltCommunication olt, int timeoutMs) {
			SendResult result = this.TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		} // public SendResult Send(OltCommunication olt, int timeoutMs)
		public class SendResult : SendMessageResponse {
			/// <summary>
			/// This result does no ID check, because the response has no fields to compare with the
			/// request.
			/// </summary>
			internal SendResult(SendMessageResponse result)
				: base(result) {
				}

			public new SetOltClockTransportConfigurationRequest Request {
				get {
					return (SetOltClockTransportConfigurationRequest) base.Request;
				}
			} // public new SetOltClockTransportConfigurationRequest Request

			public new SetOltClockTransportConfigurationResponse Response {
				get { return (SetOltClockTransportConfigurationResponse) base.Response; }
			} // public new SetOltClockTransportConfigurationResponse Response
		} // public class SendResult
		#endregion
		#region IEquatable<SetOltClockTransportConfigurationRequest> Interface Implementation
		/// <summary>
		/// <para>Checks if this message is equal to another, based on the Equals()
		/// method of the ID fields of the message parts, or identity if the ID
		/// fields don't implement an Equals() method.</para>
		/// </summary>
		/// <returns>
		/// <para>True if this is equal to the isOther parameter. False if not.</para>
		/// </returns>
		/// <param name="other">
		/// <para>A SetOltClockTransportConfigurationRequest message to compare to this one.</para>
		/// </param>
		public bool Equals(SetOltClockTransportConfigurationRequest other) {
			if ((object) other == null) return false;
			// All four fields count in equality, since this message has no ID field to compare by.
			return 
				this.LatencyAdjustment.Equals(other.LatencyAdjustment)
				&& this.InitializeClockTransportFirmware.Equals(other.InitializeClockTransportFirmware)
				&& this.OnePpsOamOutput.Equals(other.OnePpsOamOutput)
				&& this.Nominal1PpsInterval.Equals(other.Nominal1PpsInterval);
		} // public bool Equals(SetOltClockTransportConfigurationRequest other)
		#endregion
		#region IBytePackable Interface Implementation
		/// <summary>
		/// The layout is 10 bytes: a 4-byte signed latency, two 1-byte flags, and a 4-byte
		/// interval. BinaryWriter writes the integers little-endian.
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer) {
writer.Write(this.LatencyAdjustment);
			writer.Write(this.InitializeClockTransportFirmware);
			writer.Write(this.OnePpsOamOutput);
			writer.Write(this.Nominal1PpsInterval);
		} // public override void Pack(System.IO.BinaryWriter writer)
		/// <summary>
		/// Each field is read in Pack's order. A failed read names the field in a
		/// MessageUnpackException but does not keep the original error, and any fields already read
		/// stay set on this object.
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
		#region IHasByteLength Interface Implementation
		/// <summary>
		/// 4 + 1 + 1 + 4 = 10, which must stay equal to the bytes Pack writes.
		/// </summary>
		public virtual int GetByteLength() {
			int length = 0;
			length += 4; // for LatencyAdjustment
			length += 1; // for InitializeClockTransportFirmware
			length += 1; // for OnePpsOamOutput
			length += 4; // for Nominal1PpsInterval
			return length;
		} // public virtual int GetByteLength()
		#endregion
		#region ICloneable Interface Implementation
		/// <summary>
		/// <para>Makes a copy of a SetOltClockTransportConfigurationRequest message.</para>
		/// </summary>
		/// <returns>
		/// <para>A SetOltClockTransportConfigurationRequest</para>
		/// </returns>
		public SetOltClockTransportConfigurationRequest Clone() {
			SetOltClockTransportConfigurationRequest copy = new SetOltClockTransportConfigurationRequest();
			copy.LatencyAdjustment = this.LatencyAdjustment;
			copy.InitializeClockTransportFirmware = this.InitializeClockTransportFirmware;
			copy.OnePpsOamOutput = this.OnePpsOamOutput;
			copy.Nominal1PpsInterval = this.Nominal1PpsInterval;
			return copy;
		} // public SetOltClockTransportConfigurationRequest Clone()
		/// <summary>
		/// <para>Makes a copy of a SetOltClockTransportConfigurationRequest message.</para>
		/// </summary>
		/// <returns>
		/// <para>A copy of the message as an Object type (you'll need to cast it to SetOltClockTransportConfigurationRequest)</para>
		/// </returns>
		object System.ICloneable.Clone() {
			return this.Clone();
		} // public object Clone()
		#endregion
	} // public class SetOltClockTransportConfigurationRequest : PackableNotifyBase, IMessageRequest, IEquatable<SetOltClockTransportConfigurationRequest>

	/// <summary>
	/// <para>Set OLT Clock Transport Configuration response message.</para>
	/// </summary>
	/// <remarks>No Response Fields</remarks>
	public class SetOltClockTransportConfigurationResponse : PackableNotifyBase, IMessageResponse, IEquatable<SetOltClockTransportConfigurationResponse> {
		#region Initializers
		/// <summary>
		/// <para>Empty constructor exists for the purposes of serialization</para>
		/// </summary>
		public SetOltClockTransportConfigurationResponse() {
		} // public SetOltClockTransportConfigurationResponse()
		#endregion
		#region IMessagePart Interface Implementation
		UInt16 IMessagePart.MessageID {
			get { return 207; }
		} // UInt16 IMessagePart.MessageID
		#endregion
		#region IEquatable<SetOltClockTransportConfigurationResponse> Interface Implementation
		/// <summary>
		/// <para>Checks if this message is equal to another, based on the Equals()
		/// method of the ID fields of the message parts, or identity if the ID
		/// fields don't implement an Equals() method.</para>
		/// </summary>
		/// <returns>
		/// <para>True if this is equal to the isOther parameter. False if not.</para>
		/// </returns>
		/// <param name="other">
		/// <para>A SetOltClockTransportConfigurationResponse message to compare to this one.</para>
		/// </param>
		public bool Equals(SetOltClockTransportConfigurationResponse other) {
			if ((object) other == null) return false;
			// The response has no fields, so any two non-null responses are equal.
			return 
				true;
		} // public bool Equals(SetOltClockTransportConfigurationResponse other)
		#endregion
		#region IBytePackable Interface Implementation
		/// <summary>
		/// The response is empty on the wire: nothing is written or read, and the length is 0.
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer) {
		} // public override void Pack(System.IO.BinaryWriter writer)
		public override void Unpack(System.IO.BinaryReader reader) {
		} // public override void Unpack(System.IO.BinaryReader reader)
		#endregion
		#region IHasByteLength Interface Implementation
		public virtual int GetByteLength() {
			int length = 0;
			return length;
		} // public virtual int GetByteLength()
		#endregion
		#region ICloneable Interface Implementation
		/// <summary>
		/// <para>Makes a copy of a SetOltClockTransportConfigurationResponse message.</para>
		/// </summary>
		/// <returns>
		/// <para>A SetOltClockTransportConfigurationResponse</para>
		/// </returns>
		public SetOltClockTransportConfigurationResponse Clone() {
			SetOltClockTransportConfigurationResponse copy = new SetOltClockTransportConfigurationResponse();
			return copy;
		} // public SetOltClockTransportConfigurationResponse Clone()
		/// <summary>
		/// <para>Makes a copy of a SetOltClockTransportConfigurationResponse message.</para>
		/// </summary>
		/// <returns>
		/// <para>A copy of the message as an Object type (you'll need to cast it to SetOltClockTransportConfigurationResponse)</para>
		/// </returns>
		object System.ICloneable.Clone() {
			return this.Clone();
		} // public object Clone()
		#endregion
	} // public class SetOltClockTransportConfigurationResponse : PackableNotifyBase, IMessageResponse, IEquatable<SetOltClockTransportConfigurationResponse>
	/// <summary>
	/// Registers message 207 under the clock transport category, with no converters and no ID
	/// fields.
	/// </summary>
	internal class SetOltClockTransportConfigurationDescriptor : MessageDescriptor {
		public SetOltClockTransportConfigurationDescriptor()
			: base(typeof(SetOltClockTransportConfigurationRequest), typeof(SetOltClockTransportConfigurationResponse), 207, "SetOltClockTransportConfiguration", "Set OLT Clock Transport Configuration", "", Categories.ClockTransport) {
			} // public SetOltClockTransportConfigurationDescriptor()

		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				return new IMessageConverter[] {
				};
			}
		} // RequestConverters

		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				return new IMessageConverter[] {
				};
			}
		} // ResponseConverters

		/// <summary>
		/// Descriptor order matches the wire order of the request fields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields() {
			yield return new SetOltClockTransportConfiguration_Request_LatencyAdjustmentFieldDescriptor();
			yield return new SetOltClockTransportConfiguration_Request_InitializeClockTransportFirmwareFieldDescriptor();
			yield return new SetOltClockTransportConfiguration_Request_OnePpsOamOutputFieldDescriptor();
			yield return new SetOltClockTransportConfiguration_Request_Nominal1PpsIntervalFieldDescriptor();
		} // public override IEnumerable<IFieldDescriptor> GetAllFields()

		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			yield return new SetOltClockTransportConfiguration_Request_LatencyAdjustmentFieldDescriptor();
			yield return new SetOltClockTransportConfiguration_Request_InitializeClockTransportFirmwareFieldDescriptor();
			yield return new SetOltClockTransportConfiguration_Request_OnePpsOamOutputFieldDescriptor();
			yield return new SetOltClockTransportConfiguration_Request_Nominal1PpsIntervalFieldDescriptor();
		} // public override IEnumerable<IFieldDescriptor> GetRequestFields()

	} // internal class SetOltClockTransportConfigurationDescriptor

	/// <summary>
	/// Gives the framework typed access to LatencyAdjustment by name, through the request's
	/// property so that change notification still runs.
	/// </summary>
	internal class SetOltClockTransportConfiguration_Request_LatencyAdjustmentFieldDescriptor : FieldDescriptor<Int32, SetOltClockTransportConfigurationRequest> {
		public SetOltClockTransportConfiguration_Request_LatencyAdjustmentFieldDescriptor()
			: base("LatencyAdjustment", "Latency Adjustment", "OLT side latency adjustment in the unit of TQ/2\r\n(0 = TK3723 EVB and 1PPS source in point-blank range)") {
		} // public SetOltClockTransportConfiguration_Request_LatencyAdjustmentFieldDescriptor()
		public override Int32 GetValue(SetOltClockTransportConfigurationRequest parent) {
			return parent.LatencyAdjustment;
		} // public override Int32 GetValue(SetOltClockTransportConfigurationRequest parent)
		public override void SetValue(SetOltClockTransportConfigurationRequest parent, Int32 value) {
			parent.LatencyAdjustment = value;
		} // public override void SetValue(SetOltClockTransportConfigurationRequest parent, Int32 value)
	} // internal class SetOltClockTransportConfiguration_Request_LatencyAdjustmentFieldDescriptor
	internal class SetOltClockTransportConfiguration_Request_InitializeClockTransportFirmwareFieldDescriptor : FieldDescriptor<Boolean, SetOltClockTransportConfigurationRequest> {
		public SetOltClockTransportConfiguration_Request_InitializeClockTransportFirmwareFieldDescriptor()
			: base("InitializeClockTransportFirmware", "Initialize Clock Transport Firmware", "Whether or not to initialize the OLT clock transport firmware") {
		} // public SetOltClockTransportConfiguration_Request_InitializeClockTransportFirmwareFieldDescriptor()
		public override Boolean GetValue(SetOltClockTransportConfigurationRequest parent) {
			return parent.InitializeClockTransportFirmware;
		} // public override Boolean GetValue(SetOltClockTransportConfigurationRequest parent)
		public override void SetValue(SetOltClockTransportConfigurationRequest parent, Boolean value) {
			parent.InitializeClockTransportFirmware = value;
		} // public override void SetValue(SetOltClockTransportConfigurationRequest parent, Boolean value)
	} // internal class SetOltClockTransportConfiguration_Request_InitializeClockTransportFirmwareFieldDescriptor
	internal class SetOltClockTransportConfiguration_Request_OnePpsOamOutputFieldDescriptor : FieldDescriptor<Boolean, SetOltClockTransportConfigurationRequest> {
		public SetOltClockTransportConfiguration_Request_OnePpsOamOutputFieldDescriptor()
			: base("OnePpsOamOutput", "One PPS OAM Output", "Whether or not to enable 1 PPS OAM output") {
		} // public SetOltClockTransportConfiguration_Request_OnePpsOamOutputFieldDescriptor()
		public override Boolean GetValue(SetOltClockTransportConfigurationRequest parent) {
			return parent.OnePpsOamOutput;
		} // public override Boolean GetValue(SetOltClockTransportConfigurationRequest parent)
		public override void SetValue(SetOltClockTransportConfigurationRequest parent, Boolean value) {
			parent.OnePpsOamOutput = value;
		} // public override void SetValue(SetOltClockTransportConfigurationRequest parent, Boolean value)
	} // internal class SetOltClockTransportConfiguration_Request_OnePpsOamOutputFieldDescriptor
	/// <summary>
	/// The description text only documents the 5% limit; SetValue passes any UInt32 through without
	/// checking it.
	/// </summary>
	internal class SetOltClockTransportConfiguration_Request_Nominal1PpsIntervalFieldDescriptor : FieldDescriptor<UInt32, SetOltClockTransportConfigurationRequest> {
		public SetOltClockTransportConfiguration_Request_Nominal1PpsIntervalFieldDescriptor()
			: base("Nominal1PpsInterval", "Nominal 1PPS Interval", "Nominal 1PPS interval, or “VCO bias” in the unit of TQ\r\n(62,500,000 for 1.000,000 sec. Do not deviate by more than +/-5%) ") {
		} // public SetOltClockTransportConfiguration_Request_Nominal1PpsIntervalFieldDescriptor()
		public override UInt32 GetValue(SetOltClockTransportConfigurationRequest parent) {
			return parent.Nominal1PpsInterval;
		} // public override UInt32 GetValue(SetOltClockTransportConfigurationRequest parent)
		public override void SetValue(SetOltClockTransportConfigurationRequest parent, UInt32 value) {
			parent.Nominal1PpsInterval = value;
		} // public override void SetValue(SetOltClockTransportConfigurationRequest parent, UInt32 value)
	} // internal class SetOltClockTransportConfiguration_Request_Nominal1PpsIntervalFieldDescriptor
} // namespace Ixnedex.Host.Messages.Tip
