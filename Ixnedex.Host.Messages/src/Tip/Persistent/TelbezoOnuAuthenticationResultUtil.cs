using System;
using System.Collections.Generic;
using System.ComponentModel;

using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip.Persistent {
/// <summary>
/// Utility class for working with the TelbezoOnuAuthenticationResult message
/// </summary>
public class TelbezoOnuAuthenticationResultUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoOnuAuthenticationResultUtil>  { // Create a child persistent version of the util message
	OltCommunication olt;
	MacAddress link;
	TelbezoOnuAuthenticationResultCode result;
	public TelbezoOnuAuthenticationResultUtil(OltCommunication olt)
	{
		// The connection may be null, because the parameterless constructor passes
		// default(OltCommunication). Sending then depends on ReInitializeOltConnection being
		// called first.
		this.ReInitializeOltConnection(olt);
		this.link = new MacAddress();
		// Result starts as Success, so an unset util reports success to the OLT.
		this.result = Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuAuthenticationResultCode.Success;
	}
	public TelbezoOnuAuthenticationResultUtil() : this(default(OltCommunication)) {}


	public MacAddress Link { get { return this.link; }
		set {
			if(value == this.Link) return;
			if(value == null) throw new ArgumentNullException();
			this.link = value;
			this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));;
		}
	}
	public TelbezoOnuAuthenticationResultCode Result { get { return this.result; }
		set {
			// An equal value is ignored, so "Result" fires only on a real change.
			if(value == this.Result) return;
			this.result = value;
			this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Result"));;
		}
	}

	// IMessageFramework stuff

	public void ReInitializeOltConnection(OltCommunication olt)
	{
		this.olt = olt;
	}
	public void Send()
	{
		// Send is TrySend followed by throwing any error exceptions. Use TrySend to inspect a
		// failed result without an exception being thrown.
		this.TrySend().ThrowErrorExceptions();
	}
	public TelbezoOnuAuthenticationResultRequest.SendResult TrySend()
	{
		TelbezoOnuAuthenticationResultRequest req = new TelbezoOnuAuthenticationResultRequest();
		req.Link = this.Link;
		req.Result = this.Result;
		// The request is built fresh from this util's current Link and Result on each send, so
		// later edits to the util do not change a request that was already sent.
		TelbezoOnuAuthenticationResultRequest.SendResult ret = req.TrySend(this.olt);
		if(ret.IsSuccess) {
			// On success the Link sent back by the OLT is copied back here. Because the setter
			// raises an event only when the instance changes, listeners may see "Link" fire even
			// when the address is equal.
			this.Link = ret.Response.Link;
		}
		return ret;
	}





	public TelbezoOnuAuthenticationResultUtil Clone()
	{
		// The clone shares the same OLT connection but gets its own copy of Link.
		TelbezoOnuAuthenticationResultUtil ret = new TelbezoOnuAuthenticationResultUtil(this.olt);
		ret.Link = this.Link.Clone();
		ret.Result = this.Result;
		return ret;
	}
	object ICloneable.Clone()
	{
		return this.Clone();
	}
 


	public bool Equals(TelbezoOnuAuthenticationResultUtil other)
	{
		if((object)other == null) return false;
		return 
			( this.Link.Equals(other.Link) ) &&
			( this.Result.Equals(other.Result) ) &&
			true;
	}





	public override void Pack(System.IO.BinaryWriter writer)
	{
		this.Link.Pack(writer);
		// Result goes on the wire as a single byte after the 6-byte Link, 7 bytes in all. Any enum
		// value above 255 would be truncated by the cast.
		writer.Write((byte)this.Result);
	}

	public override void Unpack(System.IO.BinaryReader reader)
	{
		// Fields are read in the same order Pack writes them, Link then Result. Each failure names
		// the field it was reading.
		try { this.Link.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("Link"); }
		// The byte is cast straight to the enum without a range check, so a byte with no named
		// member unpacks without error and holds an unnamed value.
		try { this.Result = (Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuAuthenticationResultCode)reader.ReadByte(); } catch (Exception) { throw new MessageUnpackException("Result"); }
	}
}
} // namespace Ixnedex.Host.Messages.Tip.Persistent
namespace Ixnedex.Host.Messages.Tip.Structures {
#region Enum Descriptors
/// <summary>
/// TELBEZO ONU Alarm ID
/// </summary>
class TelbezoOnuAlarmIDDescriptor : EnumDescriptor<TelbezoOnuAlarmID, ushort> {
	public TelbezoOnuAlarmIDDescriptor()
	: base("TelbezoOnuAlarmID", "Telbezo Onu Alarm ID", "TELBEZO ONU Alarm ID", Categories.Telbezo, false)
	{}
	public override IEnumerable<EnumEntryDescriptor<ushort> > GetEntries()
	{
		// The codes are grouped by high byte: 0x00xx are unit alarms, 0x01xx PON interface alarms
		// and warnings, 0x02xx card, 0x03xx Ethernet port, 0x04xx POTS, and 0x05xx E1. 0x0008 is
		// not listed, so that value has no display entry.
		EnumEntryDescriptor<ushort>[] entries = {
					new EnumEntryDescriptor<ushort>("OnuEquipmentAlarm", "Onu Equipment Alarm", "ONU Equipment Alarm", (ushort)0x0001),
					new EnumEntryDescriptor<ushort>("OnuPowerAlarm", "Onu Power Alarm", "ONU Power Alarm", (ushort)0x0002),
					new EnumEntryDescriptor<ushort>("OnuBatteryMissing", "Onu Battery Missing", "ONU Battery Missing", (ushort)0x0003),
					new EnumEntryDescriptor<ushort>("OnuBatteryFailure", "Onu Battery Failure", "ONU Battery Failure", (ushort)0x0004),
					new EnumEntryDescriptor<ushort>("OnuBatteryVoltLow", "Onu Battery Volt Low", "ONU Battery Volt Low", (ushort)0x0005),
					new EnumEntryDescriptor<ushort>("OnuPhysicalInstructionAlarm", "Onu Physical Instruction Alarm", "Onu Physical Instruction Alarm", (ushort)0x0006),
					new EnumEntryDescriptor<ushort>("OnuSelfTestFailure", "Onu Self Test Failure", "Onu Self Test Failure", (ushort)0x0007),
					new EnumEntryDescriptor<ushort>("OnuTempHighAlarm", "Onu Temp High Alarm", "Onu Temp High Alarm", (ushort)0x0009),
					new EnumEntryDescriptor<ushort>("OnuTempLowAlarm", "Onu Temp Low Alarm", "Onu Temp Low Alarm", (ushort)0x000A),
					new EnumEntryDescriptor<ushort>("OnuIadConnectionFailure", "Onu Iad Connection Failure", "Onu Iad Connection Failure", (ushort)0x000B),
					new EnumEntryDescriptor<ushort>("OnuPonIfSwitch", "Onu Pon If Switch", "Onu Pon If Switch", (ushort)0x000C),
					new EnumEntryDescriptor<ushort>("PonIfRxPowerHighAlarm", "Pon If Rx Power High Alarm", "Pon If Rx Power High Alarm", (ushort)0x0101),
					new EnumEntryDescriptor<ushort>("PonIfRxPowerLowAlarm", "Pon If Rx Power Low Alarm", "Pon If Rx Power Low Alarm", (ushort)0x0102),
					new EnumEntryDescriptor<ushort>("PonIfTxPowerHighAlarm", "Pon If Tx Power High Alarm", "Pon If Tx Power High Alarm", (ushort)0x0103),
					new EnumEntryDescriptor<ushort>("PonIfTxPowerLowAlarm", "Pon If Tx Power Low Alarm", "Pon If Tx Power Low Alarm", (ushort)0x0104),
					new EnumEntryDescriptor<ushort>("PonIfTxBiasHighAlarm", "Pon If Tx Bias High Alarm", "Pon If Tx Bias High Alarm", (ushort)0x0105),
					new EnumEntryDescriptor<ushort>("PonIfTxBiasLowAlarm", "Pon If Tx Bias Low Alarm", "Pon If Tx Bias Low Alarm", (ushort)0x0106),
					new EnumEntryDescriptor<ushort>("PonIfVccHighAlarm", "Pon If Vcc High Alarm", "Pon If Vcc High Alarm", (ushort)0x0107),
					new EnumEntryDescriptor<ushort>("PonIfVccLowAlarm", "Pon If Vcc Low Alarm", "Pon If Vcc Low Alarm", (ushort)0x0108),
					new EnumEntryDescriptor<ushort>("PonIfTempHighAlarm", "Pon If Temp High Alarm", "Pon If Temp High Alarm", (ushort)0x0109),
					new EnumEntryDescriptor<ushort>("PonIfTempLowAlarm", "Pon If Temp Low Alarm", "Pon If Temp Low Alarm", (ushort)0x010A),
					new EnumEntryDescriptor<ushort>("PonIfRxPowerHighWarning", "Pon If Rx Power High Warning", "Pon If Rx Power High Warning", (ushort)0x010B),
					new EnumEntryDescriptor<ushort>("PonIfRxPowerLowWarning", "Pon If Rx Power Low Warning", "Pon If Rx Power Low Warning", (ushort)0x010C),
					new EnumEntryDescriptor<ushort>("PonIfTxPowerHighWarning", "Pon If Tx Power High Warning", "Pon If Tx Power High Warning", (ushort)0x010D),
					new EnumEntryDescriptor<ushort>("PonIfTxPowerLowWarning", "Pon If Tx Power Low Warning", "Pon If Tx Power Low Warning", (ushort)0x010E),
					new EnumEntryDescriptor<ushort>("PonIfTxBiasHighWarning", "Pon If Tx Bias High Warning", "Pon If Tx Bias High Warning", (ushort)0x010F),
					new EnumEntryDescriptor<ushort>("PonIfTxBiasLowWarning", "Pon If Tx Bias Low Warning", "Pon If Tx Bias Low Warning", (ushort)0x0110),
					new EnumEntryDescriptor<ushort>("PonIfVccHighWarning", "Pon If Vcc High Warning", "Pon If Vcc High Warning", (ushort)0x0111),
					new EnumEntryDescriptor<ushort>("PonIfVccLowWarning", "Pon If Vcc Low Warning", "Pon If Vcc Low Warning", (ushort)0x0112),
					new EnumEntryDescriptor<ushort>("PonIfTempHighWarning", "Pon If Temp High Warning", "Pon If Temp High Warning", (ushort)0x0113),
					new EnumEntryDescriptor<ushort>("PonIfTempLowWarning", "Pon If Temp Low Warning", "Pon If Temp Low Warning", (ushort)0x0114),
					new EnumEntryDescriptor<ushort>("CardAlarm", "Card Alarm", "Card Alarm", (ushort)0x0201),
					new EnumEntryDescriptor<ushort>("CardSelfTestFailure", "Card Self Test Failure", "Card Self Test Failure", (ushort)0x0202),
					new EnumEntryDescriptor<ushort>("EthPortAutoNegFailure", "Eth Port Auto Neg Failure", "Eth Port Auto Neg Failure", (ushort)0x0301),
					new EnumEntryDescriptor<ushort>("EthPortLos", "Eth Port Los", "Eth Port Los", (ushort)0x0302),
					new EnumEntryDescriptor<ushort>("EthPortFailure", "Eth Port Failure", "Eth Port Failure", (ushort)0x0303),
					new EnumEntryDescriptor<ushort>("EthPortLoopback", "Eth Port Loopback", "Eth Port Loopback", (ushort)0x0304),
					new EnumEntryDescriptor<ushort>("EthPortCongestion", "Eth Port Congestion", "Eth Port Congestion", (ushort)0x0305),
					new EnumEntryDescriptor<ushort>("POTSPortFailure", "P O T S Port Failure", "P O T S Port Failure", (ushort)0x0401),
					new EnumEntryDescriptor<ushort>("E1PortFailure", "E1 Port Failure", "E1 Port Failure", (ushort)0x0501),
					new EnumEntryDescriptor<ushort>("E1TimingUnlock", "E1 Timing Unlock", "E1 Timing Unlock", (ushort)0x0502),
					new EnumEntryDescriptor<ushort>("E1Los", "E1 Los", "E1 Los", (ushort)0x0503),
		} ;
		return entries;
	}
}
/// <summary>
/// Types of TELBEZO multicast labels
/// </summary>
class TelbezoMulticastLabelTypeDescriptor : EnumDescriptor<TelbezoMulticastLabelType, byte> {
	public TelbezoMulticastLabelTypeDescriptor()
	: base("TelbezoMulticastLabelType", "Telbezo Multicast Label Type", "Types of TELBEZO multicast labels", Categories.Telbezo, false)
	{}
	public override IEnumerable<EnumEntryDescriptor<byte> > GetEntries()
	{
		// These byte values 0 to 3 are the label types shown for display. A value outside this
		// list has no entry.
		EnumEntryDescriptor<byte>[] entries = {
					new EnumEntryDescriptor<byte>("IdDa", "ID Da", "User ID and destination MAC", (byte)0x00),
					new EnumEntryDescriptor<byte>("IdDaVid", "ID Da Vid", "User ID, destination MAC and VLAN ID", (byte)0x01),
					new EnumEntryDescriptor<byte>("IdDaSa", "ID Da Sa", "User ID, destination MAC and source MAC", (byte)0x02),
					new EnumEntryDescriptor<byte>("IdDaipVid", "Id Daip Vid", "User ID, Destination IP and VLAN ID", (byte)0x03),
		} ;
		return entries;
	}
}
#endregion
} // namespace Ixnedex.Host.Messages.Tip.Structures
namespace Ixnedex.Host.Messages.Tip {
/// <summary>
/// Message for clearing all multicast VLANs on a ONU port
/// </summary>
public class TelbezoClearMulticastVlansRequest : PackableNotifyBase, IMessageRequest, IEquatable<TelbezoClearMulticastVlansRequest> { // Create a Request part
	TelbezoOnuPortLabelBase targetPort;
	public TelbezoClearMulticastVlansRequest()
	{
		// The default target is a TelbezoOnuPortLabel21, so TargetPort is never null even before one
		// is assigned.
		this.targetPort = new TelbezoOnuPortLabel21();
	}
	public TelbezoClearMulticastVlansRequest(TelbezoOnuPortLabelBase targetPort)
	: this()
	{
		this.TargetPort = targetPort;
	}

/// <summary>
/// Target port entry indicating target ONU virtual (use 1) or physical port number (2 to n+1)
/// </summary>
	public TelbezoOnuPortLabelBase TargetPort { get { return this.targetPort; }
		set {
			// This uses reference comparison, so assigning an equal but separate label still
			// replaces the field and raises "TargetPort".
			if((object)value == (object)this.TargetPort) return;
			if((object)value == null) throw new ArgumentNullException();
			this.targetPort = value;
			this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
		}
	}
	ushort IMessagePart.MessageID {
		// 0x0135 is 309 in decimal. It matches the descriptor and the response's ID, so both sides
		// must change together.
		get { return 0x0135; }
	}


	/// <summary>
	/// Use this method of sending if you wish to manually handle checking for error response exceptions
	/// and ID mismatches.
	/// 
	/// You will need to call either TrySend() or Send(); on the TelbezoClearMulticastVlansRequest.SendResult
	/// in order to cause an exception to be thrown if an error was found.
	/// </summary>
	public TelbezoClearMulticastVlansRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt) {
		// A new empty response is handed to the OLT for it to unpack the reply into. Any
		// request/reply ID check happens in the SendResult constructor.
		return new TelbezoClearMulticastVlansRequest.SendResult(
			olt.Send(
				this,
				new TelbezoClearMulticastVlansResponse()
			)
		);
	}
	/// <summary>
	/// Will use the default timeout.  This method will also throw Error and ID mismatch exceptions
	/// </summary>
	public TelbezoClearMulticastVlansRequest.SendResult Send(OltCommunicationLib.OltCommunication olt) {
		TelbezoClearMulticastVlansRequest.SendResult ret = this.TrySend(olt);
		ret.ThrowErrorExceptions();
		return ret;
	}
	/// <summary>
	/// Use this method of sending if you want to specify the timeout. You will need to call
	/// either TrySend() or Send(); on the TelbezoClearMulticastVlansRequest.SendResult in order
	/// to cause an exception to be thrown if an error was found.
	/// </summary>
	public TelbezoClearMulticastVlansRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) {
		return new TelbezoClearMulticastVlansRequest.SendResult(
			olt.Send(
				this,
				new TelbezoClearMulticastVlansResponse(),
				timeout
			)
		);
	}
	/// <summary>
	/// Specify a timeout.  This method will also throw Error and ID mismatch exceptions
	/// </summary>
	public TelbezoClearMulticastVlansRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) {
		TelbezoClearMulticastVlansRequest.SendResult ret = this.TrySend(olt, timeout);
		ret.ThrowErrorExceptions();
		return ret;
	}
	/// <summary>
	/// Use this method of sending if you want to specify the timeout using a value in milliseconds
	/// Timeout will still be adjusted according to OLT's MessageTimeoutMultipler setting.
	/// You will need to call either TrySend() or Send(); on the TelbezoClearMulticastVlansRequest.SendResult
	/// in order to cause an exception to be thrown if an error was found.
	/// </summary>
	public TelbezoClearMulticastVlansRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs) {
		return new TelbezoClearMulticastVlansRequest.SendResult(
			olt.Send(
				this,
				new TelbezoClearMulticastVlansResponse(),
				timeoutMs
			)
		);
	}
	/// <summary>
	/// Specify a timeout in milliseconds.  Timeout will still be adjusted according to 
	/// OLT's MessageTimeoutMultipler setting.
	/// This method will also throw Error and ID mismatch exceptions
	/// </summary>
	public TelbezoClearMulticastVlansRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs) {
		TelbezoClearMulticastVlansRequest.SendResult ret = this.TrySend(olt, timeoutMs);
		ret.ThrowErrorExceptions();
		return ret;
	}

	#region Send Result
	/// <summary>
	/// Result for sending a message, does not guarantee successful communication
	/// Just contains the OltCommunication's SendResult
	/// </summary>
	new public class SendResult : OltCommunicationLib.SendMessageResponse {
		/// <summary>
		/// The check runs only when IsSuccess is true. A mismatch throws here, during construction,
		/// even from TrySend, so TrySend can still throw IDFieldMismatchException.
		/// </summary>
		internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result) {
			// On a successful send, check for ID field mismatch
			if(this.IsSuccess && !this.Request.TargetPort.Equals(this.Response.TargetPort))
				throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetPort value was {0}, is now {1}", this.Request.TargetPort, this.Response.TargetPort));
		}
		new public TelbezoClearMulticastVlansRequest Request {
			get { return (TelbezoClearMulticastVlansRequest)base.Request; }
		}
		new public TelbezoClearMulticastVlansResponse Response {
			get { return (TelbezoClearMulticastVlansResponse)base.Response; }
		}
	}
	#endregion
	public bool Equals(TelbezoClearMulticastVlansRequest other)
	{
		if((object)other == null) return false;
		return 
			( this.TargetPort.Equals(other.TargetPort) ) &&
			true;
	}





	public override void Pack(System.IO.BinaryWriter writer)
	{
		this.TargetPort.Pack(writer);
	}

	public override void Unpack(System.IO.BinaryReader reader)
	{
		// StaticUnpack picks the concrete label type from the stream. Its failure path is kept and
		// prefixed with "TargetPort".
		try { this.TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader); } catch (MessageUnpackException ex) { throw new MessageUnpackException("TargetPort", ex.FailurePath); }
	}
 
	public virtual int GetByteLength() {
		int len = 0;
		// The length depends on the concrete label type, so it is asked of the label rather than
		// fixed.
		len += ((IHasByteLength)this.TargetPort).GetByteLength();
		return len; 
	}

	public TelbezoClearMulticastVlansRequest Clone()
	{
		TelbezoClearMulticastVlansRequest ret = new TelbezoClearMulticastVlansRequest();
		// The label is cloned and cast back to the base type, so the copy keeps the same concrete
		// subclass.
		ret.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
		return ret;
	}
	object System.ICloneable.Clone()
	{
		return this.Clone();
	}
}
/// <summary>
/// Message for clearing all multicast VLANs on a ONU port
/// </summary>
public class TelbezoClearMulticastVlansResponse : PackableNotifyBase, IMessageResponse, IEquatable<TelbezoClearMulticastVlansResponse> { // Create a response part
	TelbezoOnuPortLabelBase targetPort;
	public TelbezoClearMulticastVlansResponse()
	{
		this.targetPort = new TelbezoOnuPortLabel21();
	}

/// <summary>
/// Target port entry indicating target ONU virtual (use 1) or physical port number (2 to n+1)
/// </summary>
	public TelbezoOnuPortLabelBase TargetPort { get { return this.targetPort; }
		set {
			if((object)value == (object)this.TargetPort) return;
			if((object)value == null) throw new ArgumentNullException();
			this.targetPort = value;
			this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
		}
	}
	ushort IMessagePart.MessageID {
		get { return 0x0135; }
	}



	public bool Equals(TelbezoClearMulticastVlansResponse other)
	{
		if((object)other == null) return false;
		return 
			( this.TargetPort.Equals(other.TargetPort) ) &&
			true;
	}





	public override void Pack(System.IO.BinaryWriter writer)
	{
		this.TargetPort.Pack(writer);
	}

	public override void Unpack(System.IO.BinaryReader reader)
	{
		// Same decoding as the request. Both sides must agree on the label layout for the ID check
		// to pass.
		try { this.TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader); } catch (MessageUnpackException ex) { throw new MessageUnpackException("TargetPort", ex.FailurePath); }
	}
 
	public virtual int GetByteLength() {
		int len = 0;
		len += ((IHasByteLength)this.TargetPort).GetByteLength();
		return len; 
	}

	public TelbezoClearMulticastVlansResponse Clone()
	{
		TelbezoClearMulticastVlansResponse ret = new TelbezoClearMulticastVlansResponse();
		ret.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
		return ret;
	}
	object System.ICloneable.Clone()
	{
		return this.Clone();
	}
}

#region Parts Descriptors
class TelbezoClearMulticastVlansDescriptor : MessageDescriptor {
	public TelbezoClearMulticastVlansDescriptor()
	: base(typeof(Ixnedex.Host.Messages.Tip.TelbezoClearMulticastVlansRequest), typeof(Ixnedex.Host.Messages.Tip.TelbezoClearMulticastVlansResponse), 309, "TelbezoClearMulticastVlans", "TELBEZO Clear Multicast VLANs", "Clear all multicast VLANs on a ONU port", Categories.Telbezo)
	{
	}

	public override IEnumerable<IMessageConverter> RequestConverters {
		get {
			return new IMessageConverter[] {
			} ;
		}
	}

	public override IEnumerable<IMessageConverter> ResponseConverters {
		get {
			return new IMessageConverter[] {
			} ;
		}
	}

	public override IEnumerable<IFieldDescriptor> GetAllFields()
	{
		return new IFieldDescriptor[] {
			new TelbezoClearMulticastVlans_IDField_TargetPortFieldDescriptor(),
		};
	}
	/// <summary>
	/// TargetPort is the only field and serves as the ID, so request and response carry the same
	/// content.
	/// </summary>
	public override IEnumerable<IFieldDescriptor> GetIDFields()
	{
		return new IFieldDescriptor[] {
			new TelbezoClearMulticastVlans_IDField_TargetPortFieldDescriptor(),
		};
	}

	public override IEnumerable<IFieldDescriptor> GetRequestFields()
	{
		return new IFieldDescriptor[] {
			new TelbezoClearMulticastVlans_IDField_TargetPortFieldDescriptor(),
		};
	}

	public override IEnumerable<IFieldDescriptor> GetResponseFields()
	{
		return new IFieldDescriptor[] {
			new TelbezoClearMulticastVlans_IDField_TargetPortFieldDescriptor(),
		};
	}
}
#endregion
} // namespace Ixnedex.Host.Messages.Tip
