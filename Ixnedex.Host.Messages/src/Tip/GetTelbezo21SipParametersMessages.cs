/*
 * Defines message 616, a response that carries SIP and heartbeat settings for a target identified
 * by a MAC address, along with the metadata that registers it. The base class holds seventeen
 * fields behind properties that raise change notifications. Pack writes them in a fixed order,
 * Unpack reads them back in that same order, and GetByteLength reports the fixed 51-byte size, so
 * all three must list the fields identically. The derived response class adds the message ID, deep
 * cloning and conversion into the matching set request. The descriptor ties the request and
 * response types to ID 616, exposes converters toward message 617 and lists field descriptors that
 * name each field and get or set it on a message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip
{

	// Base class for GetTelbezo21SipParametersResponse.

	public class GetTelbezo21SipParametersResponseBase : PackableNotifyBase, IEquatable<GetTelbezo21SipParametersResponseBase>
	{
		/// <summary>
		/// The constructor gives each address field an object, and their setters throw on null.
		/// Pack, Unpack, Equals and Clone rely on this, because they call members on these fields
		/// without checking.
		/// </summary>
		private MacAddress targetOnu;
		private ushort mGPortNumber;
		private IpAddress activeSipIP;
		private ushort activeSipComPort;
		private IpAddress backupSipIP;
		private ushort backupSipComPort;
		private IpAddress activeSipProxyServer;
		private IpAddress activeSipRegistrationServerIP;
		private ushort activeSipRegistrationServerComPort;
		private IpAddress backupSipRegIP;
		private ushort backupSipRegComPort;
		private IpAddress outboundServerIP;
		private ushort outboundServerPort;
		private uint sipRegistrationInterval;
		private bool disableHeartbeatSwitch;
		private ushort heartbeatCycle;
		private ushort heartbeatCount;

		/// <summary>
		/// These defaults are what a freshly created message or clone starts from. The MG port of
		/// 5060 must stay equal to the DefaultValue reported by the MGPortNumber field descriptor,
		/// and every other number starts at zero.
		/// </summary>
		public GetTelbezo21SipParametersResponseBase()
		{
			targetOnu = new MacAddress();
			mGPortNumber = 5060;
			activeSipIP = new IpAddress();
			activeSipComPort = 0;
			backupSipIP = new IpAddress();
			backupSipComPort = 0;
			activeSipProxyServer = new IpAddress();
			activeSipRegistrationServerIP = new IpAddress();
			activeSipRegistrationServerComPort = 0;
			backupSipRegIP = new IpAddress();
			backupSipRegComPort = 0;
			outboundServerIP = new IpAddress();
			outboundServerPort = 0;
			sipRegistrationInterval = 0;
			disableHeartbeatSwitch = false;
			heartbeatCycle = 0;
			heartbeatCount = 0;
		}

        /// <summary>
        /// Chains to the default constructor first, then assigns through the properties. A null
        /// address argument therefore throws ArgumentNullException, and only values that differ
        /// from the defaults raise PropertyChanged. The setters store the given objects themselves,
        /// so the caller and this message share them.
        /// </summary>
        public GetTelbezo21SipParametersResponseBase(MacAddress targetOnu, ushort mGPortNumber, IpAddress activeSipIP, ushort activeSipComPort, IpAddress backupSipIP, ushort backupSipComPort, IpAddress activeSipProxyServer, IpAddress activeSipRegistrationServerIP, ushort activeSipRegistrationServerComPort, IpAddress backupSipRegIP, ushort backupSipRegComPort, IpAddress outboundServerIP, ushort outboundServerPort, uint sipRegistrationInterval, bool disableHeartbeatSwitch, ushort heartbeatCycle, ushort heartbeatCount)
			: this()
		{
			this.TargetOnu = targetOnu;
			this.MGPortNumber = mGPortNumber;
			this.ActiveSipIP = activeSipIP;
			this.ActiveSipComPort = activeSipComPort;
			this.BackupSipIP = backupSipIP;
			this.BackupSipComPort = backupSipComPort;
			this.ActiveSipProxyServer = activeSipProxyServer;
			this.ActiveSipRegistrationServerIP = activeSipRegistrationServerIP;
			this.ActiveSipRegistrationServerComPort = activeSipRegistrationServerComPort;
			this.BackupSipRegIP = backupSipRegIP;
			this.BackupSipRegComPort = backupSipRegComPort;
			this.OutboundServerIP = outboundServerIP;
			this.OutboundServerPort = outboundServerPort;
			this.SipRegistrationInterval = sipRegistrationInterval;
			this.DisableHeartbeatSwitch = disableHeartbeatSwitch;
			this.HeartbeatCycle = heartbeatCycle;
			this.HeartbeatCount = heartbeatCount;
		}

		public MacAddress TargetOnu
		{
			get { return targetOnu; }
			set {
				// The equality test comes first, so assigning the current value does nothing and
				// raises no event. PropertyChanged fires only when the stored value actually
				// changes.
				if (value == TargetOnu) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
			}
		}

		public ushort MGPortNumber
		{
			get { return mGPortNumber; }
			set {
				// Same early return as the address setters, but a ushort cannot be null, so there
				// is no null check. Every numeric and bool property below follows this pattern.
				if (value == MGPortNumber) { return; }
				mGPortNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MGPortNumber"));
			}
		}

		public IpAddress ActiveSipIP
		{
			get { return activeSipIP; }
			set {
				if (value == ActiveSipIP) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				activeSipIP = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ActiveSipIP"));
			}
		}

		public ushort ActiveSipComPort
		{
			get { return activeSipComPort; }
			set {
				if (value == ActiveSipComPort) { return; }
				activeSipComPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ActiveSipComPort"));
			}
		}

		public IpAddress BackupSipIP
		{
			get { return backupSipIP; }
			set {
				if (value == BackupSipIP) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				backupSipIP = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BackupSipIP"));
			}
		}

		public ushort BackupSipComPort
		{
			get { return backupSipComPort; }
			set {
				if (value == BackupSipComPort) { return; }
				backupSipComPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BackupSipComPort"));
			}
		}

		public IpAddress ActiveSipProxyServer
		{
			get { return activeSipProxyServer; }
			set {
				if (value == ActiveSipProxyServer) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				activeSipProxyServer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ActiveSipProxyServer"));
			}
		}

		public IpAddress ActiveSipRegistrationServerIP
		{
			get { return activeSipRegistrationServerIP; }
			set {
				if (value == ActiveSipRegistrationServerIP) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				activeSipRegistrationServerIP = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ActiveSipRegistrationServerIP"));
			}
		}

		public ushort ActiveSipRegistrationServerComPort
		{
			get { return activeSipRegistrationServerComPort; }
			set {
				if (value == ActiveSipRegistrationServerComPort) { return; }
				activeSipRegistrationServerComPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ActiveSipRegistrationServerComPort"));
			}
		}

		public IpAddress BackupSipRegIP
		{
			get { return backupSipRegIP; }
			set {
				if (value == BackupSipRegIP) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				backupSipRegIP = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BackupSipRegIP"));
			}
		}

		public ushort BackupSipRegComPort
		{
			get { return backupSipRegComPort; }
			set {
				if (value == BackupSipRegComPort) { return; }
				backupSipRegComPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BackupSipRegComPort"));
			}
		}

		public IpAddress OutboundServerIP
		{
			get { return outboundServerIP; }
			set {
				if (value == OutboundServerIP) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				outboundServerIP = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OutboundServerIP"));
			}
		}

		public ushort OutboundServerPort
		{
			get { return outboundServerPort; }
			set {
				if (value == OutboundServerPort) { return; }
				outboundServerPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OutboundServerPort"));
			}
		}

		public uint SipRegistrationInterval
		{
			get { return sipRegistrationInterval; }
			set {
				if (value == SipRegistrationInterval) { return; }
				sipRegistrationInterval = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SipRegistrationInterval"));
			}
		}

		public bool DisableHeartbeatSwitch
		{
			get { return disableHeartbeatSwitch; }
			set {
				if (value == DisableHeartbeatSwitch) { return; }
				disableHeartbeatSwitch = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DisableHeartbeatSwitch"));
			}
		}

		public ushort HeartbeatCycle
		{
			get { return heartbeatCycle; }
			set {
				if (value == HeartbeatCycle) { return; }
				heartbeatCycle = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HeartbeatCycle"));
			}
		}

		public ushort HeartbeatCount
		{
			get { return heartbeatCount; }
			set {
				if (value == HeartbeatCount) { return; }
				heartbeatCount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HeartbeatCount"));
			}
		}

		/// <summary>
		/// Compares fields in wire order and returns false at the first difference. Address fields
		/// are compared with their own Equals, and numeric fields by value. A null argument returns
		/// false before any field is touched.
		/// </summary>
		public bool Equals(GetTelbezo21SipParametersResponseBase other)
		{
			if(other == null) { return false; }
			if(!TargetOnu.Equals(other.TargetOnu)) { return false; }
			if(!MGPortNumber.Equals(other.MGPortNumber)) { return false; }
			if(!ActiveSipIP.Equals(other.ActiveSipIP)) { return false; }
			if(!ActiveSipComPort.Equals(other.ActiveSipComPort)) { return false; }
			if(!BackupSipIP.Equals(other.BackupSipIP)) { return false; }
			if(!BackupSipComPort.Equals(other.BackupSipComPort)) { return false; }
			if(!ActiveSipProxyServer.Equals(other.ActiveSipProxyServer)) { return false; }
			if(!ActiveSipRegistrationServerIP.Equals(other.ActiveSipRegistrationServerIP)) { return false; }
			if(!ActiveSipRegistrationServerComPort.Equals(other.ActiveSipRegistrationServerComPort)) { return false; }
			if(!BackupSipRegIP.Equals(other.BackupSipRegIP)) { return false; }
			if(!BackupSipRegComPort.Equals(other.BackupSipRegComPort)) { return false; }
			if(!OutboundServerIP.Equals(other.OutboundServerIP)) { return false; }
			if(!OutboundServerPort.Equals(other.OutboundServerPort)) { return false; }
			if(!SipRegistrationInterval.Equals(other.SipRegistrationInterval)) { return false; }
			if(!DisableHeartbeatSwitch.Equals(other.DisableHeartbeatSwitch)) { return false; }
			if(!HeartbeatCycle.Equals(other.HeartbeatCycle)) { return false; }
			if(!HeartbeatCount.Equals(other.HeartbeatCount)) { return false; }
			return true;
		}

		/// <summary>
		/// This order is the wire layout, and Unpack and GetByteLength must match it exactly.
		/// BinaryWriter writes a ushort as two little-endian bytes, a uint as four and a bool as
		/// one. For example, the default MG port 5060 (0x13C4) goes out as C4 then 13.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			TargetOnu.Pack(writer);
			writer.Write(MGPortNumber);
			ActiveSipIP.Pack(writer);
			writer.Write(ActiveSipComPort);
			BackupSipIP.Pack(writer);
			writer.Write(BackupSipComPort);
			ActiveSipProxyServer.Pack(writer);
			ActiveSipRegistrationServerIP.Pack(writer);
			writer.Write(ActiveSipRegistrationServerComPort);
			BackupSipRegIP.Pack(writer);
			writer.Write(BackupSipRegComPort);
			OutboundServerIP.Pack(writer);
			writer.Write(OutboundServerPort);
			writer.Write(SipRegistrationInterval);
			writer.Write(DisableHeartbeatSwitch);
			writer.Write(HeartbeatCycle);
			writer.Write(HeartbeatCount);
		}

		/// <summary>
		/// Each field has its own try block, so any failure, such as EndOfStreamException on a
		/// short buffer, becomes a MessageUnpackException that names the field being read. Fields
		/// read before the failure are already overwritten, so after an exception the object holds
		/// a mix of new and old values.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try {
				// Address fields are filled by calling Unpack on the objects already held, so
				// their setters never run and this class raises no PropertyChanged for them. The
				// numeric fields are assigned through their setters and do raise it when the value
				// changes.
				TargetOnu.Unpack(reader);
			} catch(Exception) {
				throw new MessageUnpackException("TargetOnu");
			}
			try {
				MGPortNumber = reader.ReadUInt16();
			} catch(Exception) {
				throw new MessageUnpackException("MGPortNumber");
			}
			try {
				ActiveSipIP.Unpack(reader);
			} catch(Exception) {
				throw new MessageUnpackException("ActiveSipIP");
			}
			try {
				ActiveSipComPort = reader.ReadUInt16();
			} catch(Exception) {
				throw new MessageUnpackException("ActiveSipComPort");
			}
			try {
				BackupSipIP.Unpack(reader);
			} catch(Exception) {
				throw new MessageUnpackException("BackupSipIP");
			}
			try {
				BackupSipComPort = reader.ReadUInt16();
			} catch(Exception) {
				throw new MessageUnpackException("BackupSipComPort");
			}
			try {
				ActiveSipProxyServer.Unpack(reader);
			} catch(Exception) {
				throw new MessageUnpackException("ActiveSipProxyServer");
			}
			try {
				ActiveSipRegistrationServerIP.Unpack(reader);
			} catch(Exception) {
				throw new MessageUnpackException("ActiveSipRegistrationServerIP");
			}
			try {
				ActiveSipRegistrationServerComPort = reader.ReadUInt16();
			} catch(Exception) {
				throw new MessageUnpackException("ActiveSipRegistrationServerComPort");
			}
			try {
				BackupSipRegIP.Unpack(reader);
			} catch(Exception) {
				throw new MessageUnpackException("BackupSipRegIP");
			}
			try {
				BackupSipRegComPort = reader.ReadUInt16();
			} catch(Exception) {
				throw new MessageUnpackException("BackupSipRegComPort");
			}
			try {
				OutboundServerIP.Unpack(reader);
			} catch(Exception) {
				throw new MessageUnpackException("OutboundServerIP");
			}
			try {
				OutboundServerPort = reader.ReadUInt16();
			} catch(Exception) {
				throw new MessageUnpackException("OutboundServerPort");
			}
			try {
				SipRegistrationInterval = reader.ReadUInt32();
			} catch(Exception) {
				throw new MessageUnpackException("SipRegistrationInterval");
			}
			try {
				// BinaryReader.ReadBoolean consumes one byte and returns true for any non-zero
				// value, so 0x01 and 0xFF both read as true.
				DisableHeartbeatSwitch = reader.ReadBoolean();
			} catch(Exception) {
				throw new MessageUnpackException("DisableHeartbeatSwitch");
			}
			try {
				HeartbeatCycle = reader.ReadUInt16();
			} catch(Exception) {
				throw new MessageUnpackException("HeartbeatCycle");
			}
			try {
				HeartbeatCount = reader.ReadUInt16();
			} catch(Exception) {
				throw new MessageUnpackException("HeartbeatCount");
			}
		}

		/// <summary>
		/// Returns a constant that does not depend on the field values. It counts six bytes for the
		/// MAC address, four per address field (six of them, 24) and the primitive sizes
		/// BinaryWriter uses. The sum is 6 + 24 + 2×7 + 4 + 1 + 2×2... tracing the lines gives 51
		/// in all. It is virtual so a derived message could add its own bytes.
		/// </summary>
		public virtual int GetByteLength()
		{
			int byteCount = 0;
			byteCount += 6; // TargetOnu
			byteCount += 2; // MGPortNumber
			byteCount += 4; // ActiveSipIP
			byteCount += 2; // ActiveSipComPort
			byteCount += 4; // BackupSipIP
			byteCount += 2; // BackupSipComPort
			byteCount += 4; // ActiveSipProxyServer
			byteCount += 4; // ActiveSipRegistrationServerIP
			byteCount += 2; // ActiveSipRegistrationServerComPort
			byteCount += 4; // BackupSipRegIP
			byteCount += 2; // BackupSipRegComPort
			byteCount += 4; // OutboundServerIP
			byteCount += 2; // OutboundServerPort
			byteCount += 4; // SipRegistrationInterval
			byteCount += 1; // DisableHeartbeatSwitch
			byteCount += 2; // HeartbeatCycle
			byteCount += 2; // HeartbeatCount
			return byteCount;
		}

	}



	/// <summary>
	/// GetTelbezo21SipParametersResponse MessageID(616).
	/// Get TELBEZO 2.1 SIP Parameters Response
	/// </summary>
	public class GetTelbezo21SipParametersResponse : GetTelbezo21SipParametersResponseBase, IMessageResponse, IMessagePart, ICloneable, IEquatable<GetTelbezo21SipParametersResponse>
	{

		/// <summary>
		/// Does nothing itself; the base default constructor supplies all starting values.
		/// </summary>
		public GetTelbezo21SipParametersResponse()
		{
		}

		/// <summary>
		/// Explicit interface implementation, so the ID 616 is reachable only through IMessagePart.
		/// It must match the ID the descriptor registers.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 616; }
		}


        /// <summary>
        /// Checks for null here and then defers to the base comparison, which also handles null.
        /// </summary>
        public bool Equals(GetTelbezo21SipParametersResponse other)
        {
            if (other == null)
            { return false; }
            return base.Equals(other);
        }

		/// <summary>
		/// Adds no fields, so the wire form is exactly the base layout.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Delegates to the base, with the same per-field error reporting and partial update on
		/// failure.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// No extra bytes are added, so this returns the base total of 51.
		/// </summary>
		public override int GetByteLength()
		{
			int byteCount = base.GetByteLength();
			return byteCount;
		}

		/// <summary>
		/// Builds a new response and copies every field through the setters. Address objects are
		/// duplicated with their Clone, so later edits or Unpack calls on either copy do not reach
		/// the other's addresses.
		/// </summary>
		public GetTelbezo21SipParametersResponse Clone()
		{
			GetTelbezo21SipParametersResponse clone = new GetTelbezo21SipParametersResponse();
			clone.TargetOnu = this.TargetOnu.Clone();
			clone.MGPortNumber = this.MGPortNumber;
			clone.ActiveSipIP = this.ActiveSipIP.Clone();
			clone.ActiveSipComPort = this.ActiveSipComPort;
			clone.BackupSipIP = this.BackupSipIP.Clone();
			clone.BackupSipComPort = this.BackupSipComPort;
			clone.ActiveSipProxyServer = this.ActiveSipProxyServer.Clone();
			clone.ActiveSipRegistrationServerIP = this.ActiveSipRegistrationServerIP.Clone();
			clone.ActiveSipRegistrationServerComPort = this.ActiveSipRegistrationServerComPort;
			clone.BackupSipRegIP = this.BackupSipRegIP.Clone();
			clone.BackupSipRegComPort = this.BackupSipRegComPort;
			clone.OutboundServerIP = this.OutboundServerIP.Clone();
			clone.OutboundServerPort = this.OutboundServerPort;
			clone.SipRegistrationInterval = this.SipRegistrationInterval;
			clone.DisableHeartbeatSwitch = this.DisableHeartbeatSwitch;
			clone.HeartbeatCycle = this.HeartbeatCycle;
			clone.HeartbeatCount = this.HeartbeatCount;
			return clone;
		}

		/// <summary>
		/// Satisfies ICloneable by forwarding to the typed Clone, so both paths produce the same
		/// deep copy.
		/// </summary>
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>Convert this response into a set request.</summary>
		public SetTelbezo21SipParametersRequest ToSetRequest()
		{
			// Copies all seventeen fields one to one, cloning address objects so the request does
			// not share them with this response. The descriptor's response converter reaches this
			// method through its static ToSetRequest.
			SetTelbezo21SipParametersRequest request = new SetTelbezo21SipParametersRequest();
			request.TargetOnu = this.TargetOnu.Clone();
			request.MGPortNumber = this.MGPortNumber;
			request.ActiveSipIP = this.ActiveSipIP.Clone();
			request.ActiveSipComPort = this.ActiveSipComPort;
			request.BackupSipIP = this.BackupSipIP.Clone();
			request.BackupSipComPort = this.BackupSipComPort;
			request.ActiveSipProxyServer = this.ActiveSipProxyServer.Clone();
			request.ActiveSipRegistrationServerIP = this.ActiveSipRegistrationServerIP.Clone();
			request.ActiveSipRegistrationServerComPort = this.ActiveSipRegistrationServerComPort;
			request.BackupSipRegIP = this.BackupSipRegIP.Clone();
			request.BackupSipRegComPort = this.BackupSipRegComPort;
			request.OutboundServerIP = this.OutboundServerIP.Clone();
			request.OutboundServerPort = this.OutboundServerPort;
			request.SipRegistrationInterval = this.SipRegistrationInterval;
			request.DisableHeartbeatSwitch = this.DisableHeartbeatSwitch;
			request.HeartbeatCycle = this.HeartbeatCycle;
			request.HeartbeatCount = this.HeartbeatCount;
			return request;
		}

	}

}

namespace Ixnedex.Host.Messages.Tip
{
	#region "GetTelbezo21SipParametersMessageDescriptor classes"

	/// <summary>
	/// Registers message 616 with its request and response types, its display names and the Telbezo
	/// category. It also lists the converters to the matching set message, 617.
	/// </summary>
	internal class GetTelbezo21SipParametersDescriptor : MessageDescriptor
	{

		public GetTelbezo21SipParametersDescriptor()
			: base (typeof(GetTelbezo21SipParametersRequest), typeof(GetTelbezo21SipParametersResponse), 616, "GetTelbezo21SipParameters", "Get TELBEZO 2.1 SIP Parameters", "Get TELBEZO 2.1 SIP Parameters", Categories.Telbezo)
		{
		}

		/// <summary>
		/// Builds a new array on each read. The single converter turns a get request into a message
		/// 617 set response through ToSetResponse below.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<GetTelbezo21SipParametersRequest,SetTelbezo21SipParametersResponse>("Set TELBEZO 2.1 SIP Parameters Response", 617, ToSetResponse),
				};
			}
		}

		/// <summary>
		/// The reverse direction: a get response becomes a message 617 set request, using the field
		/// copy done by the response's ToSetRequest.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<GetTelbezo21SipParametersResponse,SetTelbezo21SipParametersRequest>("Set TELBEZO 2.1 SIP Parameters Request", 617, ToSetRequest),
				};
			}
		}

		/// <summary>
		/// Static adapter handed to MessageConverter as a delegate. It forwards to the request's
		/// own conversion method.
		/// </summary>
		private static SetTelbezo21SipParametersResponse ToSetResponse(GetTelbezo21SipParametersRequest source)
		{
			return source.ToSetResponse();
		}

		/// <summary>
		/// Static adapter for the response converter. It forwards to
		/// GetTelbezo21SipParametersResponse.ToSetRequest.
		/// </summary>
		private static SetTelbezo21SipParametersRequest ToSetRequest(GetTelbezo21SipParametersResponse source)
		{
			return source.ToSetRequest();
		}

		/// <summary>
		/// Creates new descriptor instances on every call, listed in the same order that Pack
		/// writes the fields. The list equals GetResponseFields because the request carries only
		/// TargetOnu, which the response also holds.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				new GetTelbezo21SipParameters_IDField_TargetOnuFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_MGPortNumberFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_ActiveSipIPFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_ActiveSipComPortFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_BackupSipIPFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_BackupSipComPortFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_ActiveSipProxyServerFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_ActiveSipRegistrationServerIPFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_ActiveSipRegistrationServerComPortFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_BackupSipRegIPFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_BackupSipRegComPortFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_OutboundServerIPFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_OutboundServerPortFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_SipRegistrationIntervalFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_DisableHeartbeatSwitchFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_HeartbeatCycleFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_HeartbeatCountFieldDescriptor(),
			};
		}

		/// <summary>
		/// TargetOnu is the only field that identifies which target a message concerns.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
				new GetTelbezo21SipParameters_IDField_TargetOnuFieldDescriptor(),
			};
		}

		/// <summary>
		/// The request side exposes just the identifying MAC address; everything else appears only
		/// in the response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new GetTelbezo21SipParameters_IDField_TargetOnuFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new GetTelbezo21SipParameters_IDField_TargetOnuFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_MGPortNumberFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_ActiveSipIPFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_ActiveSipComPortFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_BackupSipIPFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_BackupSipComPortFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_ActiveSipProxyServerFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_ActiveSipRegistrationServerIPFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_ActiveSipRegistrationServerComPortFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_BackupSipRegIPFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_BackupSipRegComPortFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_OutboundServerIPFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_OutboundServerPortFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_SipRegistrationIntervalFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_DisableHeartbeatSwitchFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_HeartbeatCycleFieldDescriptor(),
				new GetTelbezo21SipParameters_Response_HeartbeatCountFieldDescriptor(),
			};
		}

	}

	/// <summary>
	/// Typed on both the request base and the response base, so one descriptor reads and writes
	/// TargetOnu on either message. Setting goes through the property, so a null value throws.
	/// </summary>
	internal class GetTelbezo21SipParameters_IDField_TargetOnuFieldDescriptor : FieldDescriptor<MacAddress,GetTelbezo21SipParametersRequestBase,GetTelbezo21SipParametersResponseBase>
	{
		public GetTelbezo21SipParameters_IDField_TargetOnuFieldDescriptor()
			: base ("TargetOnu", "Target ONU", "Target ONU MAC address")
		{}

		public override MacAddress GetValue(GetTelbezo21SipParametersRequestBase parent) { return parent.TargetOnu; }

		public override void SetValue(GetTelbezo21SipParametersRequestBase parent, MacAddress value) { parent.TargetOnu = value; }

		public override MacAddress GetValue(GetTelbezo21SipParametersResponseBase parent) { return parent.TargetOnu; }

		public override void SetValue(GetTelbezo21SipParametersResponseBase parent, MacAddress value) { parent.TargetOnu = value; }

	}

	internal class GetTelbezo21SipParameters_Response_MGPortNumberFieldDescriptor : FieldDescriptor<ushort,GetTelbezo21SipParametersResponseBase>
	{
		public GetTelbezo21SipParameters_Response_MGPortNumberFieldDescriptor()
			: base ("MGPortNumber", "MG Port Number", "MG Port Number")
		{}

		/// <summary>
		/// This is the only descriptor here that reports a default. It lets callers reset
		/// MGPortNumber to the same 5060 that the base constructor uses.
		/// </summary>
		public override bool HasDefaultValue { get { return true; } }

		/// <summary>
		/// A new copy of the constant is returned each time; it must stay equal to the
		/// constructor's mGPortNumber value.
		/// </summary>
		public override ushort DefaultValue
		{
			get {
				ushort defaultValue = 5060;
				return defaultValue;
			}
		}

		public override ushort GetValue(GetTelbezo21SipParametersResponseBase parent) { return parent.MGPortNumber; }

		public override void SetValue(GetTelbezo21SipParametersResponseBase parent, ushort value) { parent.MGPortNumber = value; }

	}

	/// <summary>
	/// GetValue returns the held address object itself, not a copy, so changing it changes the
	/// message. SetValue goes through the property, so null throws and an equal value is ignored.
	/// </summary>
	internal class GetTelbezo21SipParameters_Response_ActiveSipIPFieldDescriptor : FieldDescriptor<IpAddress,GetTelbezo21SipParametersResponseBase>
	{
		public GetTelbezo21SipParameters_Response_ActiveSipIPFieldDescriptor()
			: base ("ActiveSipIP", "Active SIP Server IP Address", "Active SIP agent server IP address")
		{}

		public override IpAddress GetValue(GetTelbezo21SipParametersResponseBase parent) { return parent.ActiveSipIP; }

		public override void SetValue(GetTelbezo21SipParametersResponseBase parent, IpAddress value) { parent.ActiveSipIP = value; }

	}

	/// <summary>
	/// Plain ushort accessor with no default reported. SetValue runs the property's equality check,
	/// so writing the same port raises no event.
	/// </summary>
	internal class GetTelbezo21SipParameters_Response_ActiveSipComPortFieldDescriptor : FieldDescriptor<ushort,GetTelbezo21SipParametersResponseBase>
	{
		public GetTelbezo21SipParameters_Response_ActiveSipComPortFieldDescriptor()
			: base ("ActiveSipComPort", "Active SIP Server COM Port", "Active SIP agent server port number")
		{}

		public override ushort GetValue(GetTelbezo21SipParametersResponseBase parent) { return parent.ActiveSipComPort; }

		public override void SetValue(GetTelbezo21SipParametersResponseBase parent, ushort value) { parent.ActiveSipComPort = value; }

	}

	internal class GetTelbezo21SipParameters_Response_BackupSipIPFieldDescriptor : FieldDescriptor<IpAddress,GetTelbezo21SipParametersResponseBase>
	{
		public GetTelbezo21SipParameters_Response_BackupSipIPFieldDescriptor()
			: base ("BackupSipIP", "Backup SIP Server IP Address", "Backup SIP agent server IP address")
		{}

		public override IpAddress GetValue(GetTelbezo21SipParametersResponseBase parent) { return parent.BackupSipIP; }

		public override void SetValue(GetTelbezo21SipParametersResponseBase parent, IpAddress value) { parent.BackupSipIP = value; }

	}

	internal class GetTelbezo21SipParameters_Response_BackupSipComPortFieldDescriptor : FieldDescriptor<ushort,GetTelbezo21SipParametersResponseBase>
	{
		public GetTelbezo21SipParameters_Response_BackupSipComPortFieldDescriptor()
			: base ("BackupSipComPort", "Backup SIP Server COM Port", "Backup SIP Proxy Server Com Port Number")
		{}

		public override ushort GetValue(GetTelbezo21SipParametersResponseBase parent) { return parent.BackupSipComPort; }

		public override void SetValue(GetTelbezo21SipParametersResponseBase parent, ushort value) { parent.BackupSipComPort = value; }

	}

	/// <summary>
	/// Same pattern as the other address descriptors, bound to the ActiveSipProxyServer property.
	/// </summary>
	internal class GetTelbezo21SipParameters_Response_ActiveSipProxyServerFieldDescriptor : FieldDescriptor<IpAddress,GetTelbezo21SipParametersResponseBase>
	{
		public GetTelbezo21SipParameters_Response_ActiveSipProxyServerFieldDescriptor()
			: base ("ActiveSipProxyServer", "Active SIP Proxy Server", "Active SIP Proxy Server")
		{}

		public override IpAddress GetValue(GetTelbezo21SipParametersResponseBase parent) { return parent.ActiveSipProxyServer; }

		public override void SetValue(GetTelbezo21SipParametersResponseBase parent, IpAddress value) { parent.ActiveSipProxyServer = value; }

	}

	#endregion
}
