/*
 * Holds, compares, serializes and converts the reply that carries one ONU's SNMP settings: a MAC
 * address, a version byte, a trap host IP, trap and SNMP ports, and three byte lists bounded at 32
 * entries. The base class keeps these fields behind change-notifying properties and writes or
 * reads them in one fixed binary order, and GetByteLength gives the matching fixed size. The
 * response class adds the message ID, cloning and conversion to a Set request. The descriptor ties
 * the Get request and response types to ID 596, offers converters to the Set messages under ID
 * 597, and lists field descriptors that read and write each property by name.
 */
namespace Ixnedex.Host.Messages.Tip {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    /// <summary>
    /// Field declaration order here is also the wire order used by Pack and Unpack and the term
    /// order in GetByteLength.
    /// </summary>
    public class GetTelbezo21OnuMxuSnmpParametersResponseBase : PackableNotifyBase, IEquatable<GetTelbezo21OnuMxuSnmpParametersResponseBase> {
        private MacAddress targetOnu;
        private byte snmpVersion;
        private IpAddress trapHostIP;
        private ushort trapPort;
        private ushort snmpPort;
        /// <summary>
        /// The three byte lists are created with both bounds at 32; the list setters only accept
        /// replacements with the same bounds, and GetByteLength counts 32 bytes for each.
        /// </summary>
        private BoundedList<byte> securityName;
        private BoundedList<byte> communityForRead;
        private BoundedList<byte> communityForWrite;

        /// <summary>
        /// Every reference field gets a fresh object, so Unpack can read into the existing MAC, IP
        /// and list objects in place instead of creating them.
        /// </summary>
        public GetTelbezo21OnuMxuSnmpParametersResponseBase() {
            targetOnu = new MacAddress();
            snmpVersion = 0;
            trapHostIP = new IpAddress();
            trapPort = 0;
            snmpPort = 0;
            securityName = new BoundedList<byte>(32, 32);
            communityForRead = new BoundedList<byte>(32, 32);
            communityForWrite = new BoundedList<byte>(32, 32);
        }

        /// <summary>
        /// Chains to this() first so the bounded lists exist; scalars and the MAC and IP go through
        /// the property setters with their checks and notifications, while list contents are loaded
        /// with SetEntries into the instances made by this() rather than replacing them.
        /// </summary>
        public GetTelbezo21OnuMxuSnmpParametersResponseBase(MacAddress targetOnu, byte snmpVersion, IpAddress trapHostIP, ushort trapPort, ushort snmpPort, IList<byte> securityName, IList<byte> communityForRead, IList<byte> communityForWrite) : this() {
            TargetOnu = targetOnu;
            SnmpVersion = snmpVersion;
            TrapHostIP = trapHostIP;
            TrapPort = trapPort;
            SnmpPort = snmpPort;
            SecurityName.SetEntries(securityName);
            CommunityForRead.SetEntries(communityForRead);
            CommunityForWrite.SetEntries(communityForWrite);
        }

        public MacAddress TargetOnu {
            get { return targetOnu; }
            set {
                // An equal value, by the type's == operator, returns early, so PropertyChanged is
                // raised only on an actual change.
                if (value == TargetOnu) {
                    return;
                }
                // Rejecting null keeps TargetOnu dereferenceable in Pack, Unpack, Equals and
                // Clone, which call it without checks.
                if (value == null) {
                    throw new ArgumentNullException();
                }
                targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }

        public byte SnmpVersion {
            get { return snmpVersion; }
            set {
                // Same change-only notification as TargetOnu; value-type properties need no null
                // check.
                if (value == SnmpVersion) {
                    return;
                }
                snmpVersion = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SnmpVersion"));
            }
        }

        public IpAddress TrapHostIP {
            get { return trapHostIP; }
            set {
                if (value == TrapHostIP) {
                    return;
                }
                if (value == null) {
                    throw new ArgumentNullException();
                }
                trapHostIP = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TrapHostIP"));
            }
        }

        public ushort TrapPort {
            get { return trapPort; }
            set {
                if (value == TrapPort) {
                    return;
                }
                trapPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TrapPort"));
            }
        }

        public ushort SnmpPort {
            get { return snmpPort; }
            set {
                if (value == SnmpPort) {
                    return;
                }
                snmpPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SnmpPort"));
            }
        }

        public BoundedList<byte> SecurityName {
            get { return securityName; }
            set {
                // Lists are compared by reference here, not by content: assigning a different list
                // with equal entries still replaces the field and notifies.
                if (ReferenceEquals(value, SecurityName)) {
                    return;
                }
                if (ReferenceEquals(value, null)) {
                    throw new ArgumentNullException();
                }
                // A replacement must have the current minimum and maximum entry counts (32 and 32
                // from the constructor), so the fixed sizes assumed by GetByteLength stay in step;
                // for example a list bounded 0 to 32 is rejected with ArgumentException.
                if (value.MinimumEntries != securityName.MinimumEntries || value.MaximumEntries != securityName.MaximumEntries) {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                securityName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SecurityName"));
            }
        }

        public BoundedList<byte> CommunityForRead {
            get { return communityForRead; }
            set {
                if (ReferenceEquals(value, CommunityForRead)) {
                    return;
                }
                if (ReferenceEquals(value, null)) {
                    throw new ArgumentNullException();
                }
                // Same bounds rule as SecurityName.
                if (value.MinimumEntries != communityForRead.MinimumEntries || value.MaximumEntries != communityForRead.MaximumEntries) {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                communityForRead = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CommunityForRead"));
            }
        }

        public BoundedList<byte> CommunityForWrite {
            get { return communityForWrite; }
            set {
                if (ReferenceEquals(value, CommunityForWrite)) {
                    return;
                }
                if (ReferenceEquals(value, null)) {
                    throw new ArgumentNullException();
                }
                // Same bounds rule as SecurityName.
                if (value.MinimumEntries != communityForWrite.MinimumEntries || value.MaximumEntries != communityForWrite.MaximumEntries) {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                communityForWrite = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CommunityForWrite"));
            }
        }

        /// <summary>
        /// Null gives false; otherwise all eight fields must match, and the lists are compared by
        /// EntriesEqual rather than by reference, unlike their setters.
        /// </summary>
        public bool Equals(GetTelbezo21OnuMxuSnmpParametersResponseBase other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            // TrapHostIP is cast to object so the call binds to the virtual Equals(object) instead
            // of any typed overload IpAddress may declare.
            return TargetOnu.Equals(other.TargetOnu)
                && SnmpVersion.Equals(other.SnmpVersion)
                && ((object)TrapHostIP).Equals(other.TrapHostIP)
                && TrapPort.Equals(other.TrapPort)
                && SnmpPort.Equals(other.SnmpPort)
                && SecurityName.EntriesEqual(other.SecurityName)
                && CommunityForRead.EntriesEqual(other.CommunityForRead)
                && CommunityForWrite.EntriesEqual(other.CommunityForWrite);
        }

        /// <summary>
        /// Writes the fields in fixed order with no tags or length prefixes; BinaryWriter writes
        /// each ushort as two little-endian bytes and each list entry as one byte. Unpack reads in
        /// exactly this order, so reordering one breaks the other.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            TargetOnu.Pack(writer);
            writer.Write(SnmpVersion);
            TrapHostIP.Pack(writer);
            writer.Write(TrapPort);
            writer.Write(SnmpPort);
            // Writes Count bytes per list with no count prefix; with lists bounded at 32 that
            // gives the 32 bytes per list counted in GetByteLength.
            for (int i = 0; i < SecurityName.Count; i++) {
                writer.Write(SecurityName[i]);
            }
            for (int i = 0; i < CommunityForRead.Count; i++) {
                writer.Write(CommunityForRead[i]);
            }
            for (int i = 0; i < CommunityForWrite.Count; i++) {
                writer.Write(CommunityForWrite[i]);
            }
        }

        /// <summary>
        /// Reads into the existing objects in Pack's order. Any exception in a step is replaced by
        /// a MessageUnpackException naming that field, so a short stream reports the first field it
        /// could not read; fields read before the failure keep their new values.
        /// </summary>
        public override void Unpack(BinaryReader reader) {
            try {
                TargetOnu.Unpack(reader);
            } catch (Exception) {
                throw new MessageUnpackException("TargetOnu");
            }
            try {
                // Assigning through the property raises PropertyChanged when the read value
                // differs from the current one.
                SnmpVersion = reader.ReadByte();
            } catch (Exception) {
                throw new MessageUnpackException("SnmpVersion");
            }
            try {
                TrapHostIP.Unpack(reader);
            } catch (Exception) {
                throw new MessageUnpackException("TrapHostIP");
            }
            try {
                TrapPort = reader.ReadUInt16();
            } catch (Exception) {
                throw new MessageUnpackException("TrapPort");
            }
            try {
                SnmpPort = reader.ReadUInt16();
            } catch (Exception) {
                throw new MessageUnpackException("SnmpPort");
            }
            try {
                // The loop runs to the list's current Count, so the list must already hold its
                // entries before reading; entries are stored by index, which bypasses the
                // SecurityName setter, so this class raises no SecurityName notification here.
                for (int i = 0; i < SecurityName.Count; i++) {
                    SecurityName[i] = reader.ReadByte();
                }
            } catch (Exception) {
                throw new MessageUnpackException("SecurityName");
            }
            try {
                for (int i = 0; i < CommunityForRead.Count; i++) {
                    CommunityForRead[i] = reader.ReadByte();
                }
            } catch (Exception) {
                throw new MessageUnpackException("CommunityForRead");
            }
            try {
                for (int i = 0; i < CommunityForWrite.Count; i++) {
                    CommunityForWrite[i] = reader.ReadByte();
                }
            } catch (Exception) {
                throw new MessageUnpackException("CommunityForWrite");
            }
        }

        /// <summary>
        /// A fixed size, not computed from current values: 6 + 1 + 4 + 2 + 2 + 32 + 32 + 32 = 111
        /// bytes, one term per field in Pack order. A change to any field's packed size must be
        /// mirrored here.
        /// </summary>
        public virtual int GetByteLength() {
            int length = 0;
            length += 6;
            length += 1;
            length += 4;
            length += 2;
            length += 2;
            // One 32-byte term per list, matching the bounds set in the constructor; changing
            // those bounds needs these terms changed too.
            length += 32;
            length += 32;
            length += 32;
            return length;
        }
    }

    /// <summary>
    /// Pack, Unpack and GetByteLength only defer to the base; this class adds the message ID, typed
    /// equality, cloning and conversion to the Set request.
    /// </summary>
    public class GetTelbezo21OnuMxuSnmpParametersResponse : GetTelbezo21OnuMxuSnmpParametersResponseBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetTelbezo21OnuMxuSnmpParametersResponse> {
        public GetTelbezo21OnuMxuSnmpParametersResponse() {
        }

        /// <summary>
        /// Explicit implementation, so the ID is visible only through IMessagePart; 596 matches the
        /// ID the descriptor registers.
        /// </summary>
        ushort IMessagePart.MessageID {
            get { return 596; }
        }

        /// <summary>
        /// Null gives false; otherwise equality is the base comparison over all eight fields.
        /// </summary>
        public bool Equals(GetTelbezo21OnuMxuSnmpParametersResponse other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            base.Unpack(reader);
        }

        public override int GetByteLength() {
            return base.GetByteLength();
        }

        /// <summary>
        /// Scalars are copied directly, and each reference field is assigned the result of its
        /// Clone rather than the shared object. The cloned lists pass through the list setters, so
        /// their bounds must still be 32 and 32 or ArgumentException is thrown.
        /// </summary>
        public GetTelbezo21OnuMxuSnmpParametersResponse Clone() {
            GetTelbezo21OnuMxuSnmpParametersResponse copy = new GetTelbezo21OnuMxuSnmpParametersResponse();
            copy.TargetOnu = TargetOnu.Clone();
            copy.SnmpVersion = SnmpVersion;
            copy.TrapHostIP = TrapHostIP.Clone();
            copy.TrapPort = TrapPort;
            copy.SnmpPort = SnmpPort;
            copy.SecurityName = SecurityName.Clone();
            copy.CommunityForRead = CommunityForRead.Clone();
            copy.CommunityForWrite = CommunityForWrite.Clone();
            return copy;
        }

        /// <summary>
        /// Non-generic ICloneable entry point that returns the typed clone.
        /// </summary>
        object ICloneable.Clone() {
            return Clone();
        }

        /// <summary>
        /// Maps every field onto a new Set request of the same field names, cloning reference
        /// fields as Clone does, so read settings can be sent back as a Set; the descriptor's
        /// response converter uses this under ID 597.
        /// </summary>
        public SetTelbezo21OnuMxuSnmpParametersRequest ToSetRequest() {
            SetTelbezo21OnuMxuSnmpParametersRequest request = new SetTelbezo21OnuMxuSnmpParametersRequest();
            request.TargetOnu = TargetOnu.Clone();
            request.SnmpVersion = SnmpVersion;
            request.TrapHostIP = TrapHostIP.Clone();
            request.TrapPort = TrapPort;
            request.SnmpPort = SnmpPort;
            request.SecurityName = SecurityName.Clone();
            request.CommunityForRead = CommunityForRead.Clone();
            request.CommunityForWrite = CommunityForWrite.Clone();
            return request;
        }
    }

    /// <summary>
    /// Registers message 596 with its Get request and response types, its name, two display texts
    /// and its category, and supplies converters and field descriptors for it.
    /// </summary>
    internal class GetTelbezo21OnuMxuSnmpParametersDescriptor : MessageDescriptor {
        public GetTelbezo21OnuMxuSnmpParametersDescriptor() : base(typeof(GetTelbezo21OnuMxuSnmpParametersRequest), typeof(GetTelbezo21OnuMxuSnmpParametersResponse), 596, "GetTelbezo21OnuMxuSnmpParameters", "Get TELBEZO 2.1 ONU MxU SNMP Parameters", "Get TELBEZO 2.1 ONU MxU SNMP Parameters", Categories.Telbezo) {
        }

        /// <summary>
        /// One converter that turns a Get request into a Set response under ID 597; the conversion
        /// itself is the request's ToSetResponse, reached through the private static adapter below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                return new IMessageConverter[] {
                    new MessageConverter<GetTelbezo21OnuMxuSnmpParametersRequest, SetTelbezo21OnuMxuSnmpParametersResponse>("Set TELBEZO 2.1 ONU MxU SNMP Parameters Response", 597, new MessagePartConverter<GetTelbezo21OnuMxuSnmpParametersRequest, SetTelbezo21OnuMxuSnmpParametersResponse>(ToSetResponse))
                };
            }
        }

        /// <summary>
        /// The reverse pairing: a Get response becomes a Set request under ID 597 through the
        /// response's ToSetRequest, carrying every read value across.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                return new IMessageConverter[] {
                    new MessageConverter<GetTelbezo21OnuMxuSnmpParametersResponse, SetTelbezo21OnuMxuSnmpParametersRequest>("Set TELBEZO 2.1 ONU MxU SNMP Parameters Request", 597, new MessagePartConverter<GetTelbezo21OnuMxuSnmpParametersResponse, SetTelbezo21OnuMxuSnmpParametersRequest>(ToSetRequest))
                };
            }
        }

        /// <summary>
        /// Adapters with the delegate shape MessagePartConverter expects; each only forwards to the
        /// instance method.
        /// </summary>
        private static SetTelbezo21OnuMxuSnmpParametersResponse ToSetResponse(GetTelbezo21OnuMxuSnmpParametersRequest source) {
            return source.ToSetResponse();
        }

        private static SetTelbezo21OnuMxuSnmpParametersRequest ToSetRequest(GetTelbezo21OnuMxuSnmpParametersResponse source) {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Builds new descriptor instances on each call: the shared TargetOnu ID field first, then
        /// the seven response-only fields in the order Pack writes them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] {
                new GetTelbezo21OnuMxuSnmpParameters_IDField_TargetOnuFieldDescriptor(),
                new GetTelbezo21OnuMxuSnmpParameters_Response_SnmpVersionFieldDescriptor(),
                new GetTelbezo21OnuMxuSnmpParameters_Response_TrapHostIPFieldDescriptor(),
                new GetTelbezo21OnuMxuSnmpParameters_Response_TrapPortFieldDescriptor(),
                new GetTelbezo21OnuMxuSnmpParameters_Response_SnmpPortFieldDescriptor(),
                new GetTelbezo21OnuMxuSnmpParameters_Response_SecurityNameFieldDescriptor(),
                new GetTelbezo21OnuMxuSnmpParameters_Response_CommunityForReadFieldDescriptor(),
                new GetTelbezo21OnuMxuSnmpParameters_Response_CommunityForWriteFieldDescriptor()
            };
        }

        /// <summary>
        /// TargetOnu is the only identifying field, and the request field list below holds nothing
        /// else, so both lists are the same.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            return new IFieldDescriptor[] {
                new GetTelbezo21OnuMxuSnmpParameters_IDField_TargetOnuFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[] {
                new GetTelbezo21OnuMxuSnmpParameters_IDField_TargetOnuFieldDescriptor()
            };
        }

        /// <summary>
        /// Same list as GetAllFields, since every field, TargetOnu included, is part of the
        /// response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] {
                new GetTelbezo21OnuMxuSnmpParameters_IDField_TargetOnuFieldDescriptor(),
                new GetTelbezo21OnuMxuSnmpParameters_Response_SnmpVersionFieldDescriptor(),
                new GetTelbezo21OnuMxuSnmpParameters_Response_TrapHostIPFieldDescriptor(),
                new GetTelbezo21OnuMxuSnmpParameters_Response_TrapPortFieldDescriptor(),
                new GetTelbezo21OnuMxuSnmpParameters_Response_SnmpPortFieldDescriptor(),
                new GetTelbezo21OnuMxuSnmpParameters_Response_SecurityNameFieldDescriptor(),
                new GetTelbezo21OnuMxuSnmpParameters_Response_CommunityForReadFieldDescriptor(),
                new GetTelbezo21OnuMxuSnmpParameters_Response_CommunityForWriteFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Typed over both the request base and the response base, so one descriptor reads and writes
    /// TargetOnu on either message; the setters go through the properties, so null is rejected
    /// there.
    /// </summary>
    internal class GetTelbezo21OnuMxuSnmpParameters_IDField_TargetOnuFieldDescriptor : FieldDescriptor<MacAddress, GetTelbezo21OnuMxuSnmpParametersRequestBase, GetTelbezo21OnuMxuSnmpParametersResponseBase> {
        public GetTelbezo21OnuMxuSnmpParameters_IDField_TargetOnuFieldDescriptor() : base("TargetOnu", "Target ONU", "Target ONU MAC address") {
        }

        public override MacAddress GetValue(GetTelbezo21OnuMxuSnmpParametersRequestBase parent) {
            return parent.TargetOnu;
        }

        public override void SetValue(GetTelbezo21OnuMxuSnmpParametersRequestBase parent, MacAddress value) {
            parent.TargetOnu = value;
        }

        public override MacAddress GetValue(GetTelbezo21OnuMxuSnmpParametersResponseBase parent) {
            return parent.TargetOnu;
        }

        public override void SetValue(GetTelbezo21OnuMxuSnmpParametersResponseBase parent, MacAddress value) {
            parent.TargetOnu = value;
        }
    }

    /// <summary>
    /// Response-only descriptor; SetValue goes through the SnmpVersion property, so a changed value
    /// raises PropertyChanged.
    /// </summary>
    internal class GetTelbezo21OnuMxuSnmpParameters_Response_SnmpVersionFieldDescriptor : FieldDescriptor<byte, GetTelbezo21OnuMxuSnmpParametersResponseBase> {
        public GetTelbezo21OnuMxuSnmpParameters_Response_SnmpVersionFieldDescriptor() : base("SnmpVersion", "SNMP Version", "SNMP Version") {
        }

        public override byte GetValue(GetTelbezo21OnuMxuSnmpParametersResponseBase parent) {
            return parent.SnmpVersion;
        }

        public override void SetValue(GetTelbezo21OnuMxuSnmpParametersResponseBase parent, byte value) {
            parent.SnmpVersion = value;
        }
    }

    /// <summary>
    /// SetValue goes through the TrapHostIP property, so null is rejected there.
    /// </summary>
    internal class GetTelbezo21OnuMxuSnmpParameters_Response_TrapHostIPFieldDescriptor : FieldDescriptor<IpAddress, GetTelbezo21OnuMxuSnmpParametersResponseBase> {
        public GetTelbezo21OnuMxuSnmpParameters_Response_TrapHostIPFieldDescriptor() : base("TrapHostIP", "Trap Host IP Address", "Trap Host IP Address") {
        }

        public override IpAddress GetValue(GetTelbezo21OnuMxuSnmpParametersResponseBase parent) {
            return parent.TrapHostIP;
        }

        public override void SetValue(GetTelbezo21OnuMxuSnmpParametersResponseBase parent, IpAddress value) {
            parent.TrapHostIP = value;
        }
    }

    /// <summary>
    /// Response-only descriptor for the trap port, read and written through the property.
    /// </summary>
    internal class GetTelbezo21OnuMxuSnmpParameters_Response_TrapPortFieldDescriptor : FieldDescriptor<ushort, GetTelbezo21OnuMxuSnmpParametersResponseBase> {
        public GetTelbezo21OnuMxuSnmpParameters_Response_TrapPortFieldDescriptor() : base("TrapPort", "Trap Port", "Trap Port") {
        }

        public override ushort GetValue(GetTelbezo21OnuMxuSnmpParametersResponseBase parent) {
            return parent.TrapPort;
        }

        public override void SetValue(GetTelbezo21OnuMxuSnmpParametersResponseBase parent, ushort value) {
            parent.TrapPort = value;
        }
    }

    /// <summary>
    /// Response-only descriptor for the SNMP port, read and written through the property.
    /// </summary>
    internal class GetTelbezo21OnuMxuSnmpParameters_Response_SnmpPortFieldDescriptor : FieldDescriptor<ushort, GetTelbezo21OnuMxuSnmpParametersResponseBase> {
        public GetTelbezo21OnuMxuSnmpParameters_Response_SnmpPortFieldDescriptor() : base("SnmpPort", "SNMP Port", "SNMP Port") {
        }

        public override ushort GetValue(GetTelbezo21OnuMxuSnmpParametersResponseBase parent) {
            return parent.SnmpPort;
        }

        public override void SetValue(GetTelbezo21OnuMxuSnmpParametersResponseBase parent, ushort value) {
            parent.SnmpPort = value;
        }
    }

    /// <summary>
    /// GetListInfo repeats the 32 and 32 bounds the constructor gives the list; keep both in step,
    /// since SetValue goes through the SecurityName setter, which rejects a list whose bounds
    /// differ.
    /// </summary>
    internal class GetTelbezo21OnuMxuSnmpParameters_Response_SecurityNameFieldDescriptor : FieldDescriptor<BoundedList<byte>, GetTelbezo21OnuMxuSnmpParametersResponseBase> {
        public GetTelbezo21OnuMxuSnmpParameters_Response_SecurityNameFieldDescriptor() : base("SecurityName", "Security Name", "Security Name") {
        }

        public override IListFieldInfo GetListInfo() {
            return new ListFieldInfo<byte>(32, 32, (IFieldDescriptor)null, null);
        }

        public override BoundedList<byte> GetValue(GetTelbezo21OnuMxuSnmpParametersResponseBase parent) {
            return parent.SecurityName;
        }

        public override void SetValue(GetTelbezo21OnuMxuSnmpParametersResponseBase parent, BoundedList<byte> value) {
            parent.SecurityName = value;
        }
    }

    /// <summary>
    /// Same pattern as the SecurityName descriptor, for CommunityForRead.
    /// </summary>
    internal class GetTelbezo21OnuMxuSnmpParameters_Response_CommunityForReadFieldDescriptor : FieldDescriptor<BoundedList<byte>, GetTelbezo21OnuMxuSnmpParametersResponseBase> {
        public GetTelbezo21OnuMxuSnmpParameters_Response_CommunityForReadFieldDescriptor() : base("CommunityForRead", "Community For Read", "Community For Read") {
        }

        public override IListFieldInfo GetListInfo() {
            return new ListFieldInfo<byte>(32, 32, (IFieldDescriptor)null, null);
        }

        public override BoundedList<byte> GetValue(GetTelbezo21OnuMxuSnmpParametersResponseBase parent) {
            return parent.CommunityForRead;
        }

        public override void SetValue(GetTelbezo21OnuMxuSnmpParametersResponseBase parent, BoundedList<byte> value) {
            parent.CommunityForRead = value;
        }
    }

    /// <summary>
    /// Same pattern as the SecurityName descriptor, for CommunityForWrite.
    /// </summary>
    internal class GetTelbezo21OnuMxuSnmpParameters_Response_CommunityForWriteFieldDescriptor : FieldDescriptor<BoundedList<byte>, GetTelbezo21OnuMxuSnmpParametersResponseBase> {
        public GetTelbezo21OnuMxuSnmpParameters_Response_CommunityForWriteFieldDescriptor() : base("CommunityForWrite", "Community For Write", "Community For Write") {
        }

        public override IListFieldInfo GetListInfo() {
            return new ListFieldInfo<byte>(32, 32, (IFieldDescriptor)null, null);
        }

        public override BoundedList<byte> GetValue(GetTelbezo21OnuMxuSnmpParametersResponseBase parent) {
            return parent.CommunityForWrite;
        }

        /// <summary>
        /// The assignment goes through the CommunityForWrite setter, so null or a list with other
        /// bounds throws.
        /// </summary>
        public override void SetValue(GetTelbezo21OnuMxuSnmpParametersResponseBase parent, BoundedList<byte> value) {
            parent.CommunityForWrite = value;
        }
    }
}
