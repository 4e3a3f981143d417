/*
 * Carries the OLT bridging configuration returned by the get request: a 32-bit age time, a
 * shared-VLAN count and eleven flags, six of them reserved. The base class keeps the values behind
 * change-notifying properties and defines a fixed 16-byte wire layout. Pack, Unpack and
 * GetByteLength must keep the same field order. The derived class adds the message ID, cloning and
 * ToSetRequest, which copies every value into a SetOltBridgingConfigurationRequest.
 */
namespace Ixnedex.Host.Messages.Version1 {
    using System;
    using Ixnedex.Host.MessageFramework;
    using Utilities;
    using System.ComponentModel;
    using System.IO;
    using OltCommunicationLib;
    
    
    public  class GetOltBridgingConfigurationResponseBase : PackableNotifyBase, IEquatable<GetOltBridgingConfigurationResponseBase> {
        
        /// <summary>
        /// Unsigned 32-bit, so 0 to 4294967295, and the only four-byte field on the wire; every
        /// other field takes one byte.
        /// </summary>
        private uint ageTimeMs;
        
        private bool downFramesResetAgeTime;
        
        /// <summary>
        /// A single byte, so its range is 0 to 255.
        /// </summary>
        private byte numSharedVlans;
        
        private bool allowSimpleBridge;
        
        private bool macOverwrite;
        
        private bool discardUnlearned;
        
        private bool allowTaggedOnSimpleBridge;
        
        /// <summary>
        /// The six reserved flags are read, written, compared, cloned and copied like the named
        /// ones, so values received in them are kept through every one of those paths.
        /// </summary>
        private bool reserved0;
        
        private bool reserved1;
        
        private bool reserved2;
        
        private bool reserved3;
        
        private bool reserved4;
        
        private bool reserved5;
        
        /// <summary>
        /// Starts every value at zero or false. The full constructor chains here first and then
        /// assigns through the properties.
        /// </summary>
        public GetOltBridgingConfigurationResponseBase() {
            this.ageTimeMs = 0;
            this.downFramesResetAgeTime = false;
            this.numSharedVlans = 0;
            this.allowSimpleBridge = false;
            this.macOverwrite = false;
            this.discardUnlearned = false;
            this.allowTaggedOnSimpleBridge = false;
            this.reserved0 = false;
            this.reserved1 = false;
            this.reserved2 = false;
            this.reserved3 = false;
            this.reserved4 = false;
            this.reserved5 = false;
        }
        
        /// <summary>
        /// Because it assigns through the setters, a change event fires for each argument that
        /// differs from the default. For example, ageTimeMs 300000 raises AgeTimeMs, while false
        /// flags and a zero count raise nothing.
        /// </summary>
        public GetOltBridgingConfigurationResponseBase(uint ageTimeMs, bool downFramesResetAgeTime, byte numSharedVlans, bool allowSimpleBridge, bool macOverwrite, bool discardUnlearned, bool allowTaggedOnSimpleBridge, bool reserved0, bool reserved1, bool reserved2, bool reserved3, bool reserved4, bool reserved5) : 
                this() {
            this.AgeTimeMs = ageTimeMs;
            this.DownFramesResetAgeTime = downFramesResetAgeTime;
            this.NumSharedVlans = numSharedVlans;
            this.AllowSimpleBridge = allowSimpleBridge;
            this.MacOverwrite = macOverwrite;
            this.DiscardUnlearned = discardUnlearned;
            this.AllowTaggedOnSimpleBridge = allowTaggedOnSimpleBridge;
            this.Reserved0 = reserved0;
            this.Reserved1 = reserved1;
            this.Reserved2 = reserved2;
            this.Reserved3 = reserved3;
            this.Reserved4 = reserved4;
            this.Reserved5 = reserved5;
        }
        
        /// <summary>
        /// Each setter returns early when the value is unchanged, so PropertyChanged fires only on
        /// a real change. The same pattern holds for every property below.
        /// </summary>
        public uint AgeTimeMs {
            get {
                return this.ageTimeMs;
            }
            set {
                if ((value == this.AgeTimeMs)) {
                    return;
                }
                this.ageTimeMs = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("AgeTimeMs"));
            }
        }
        
        public bool DownFramesResetAgeTime {
            get {
                return this.downFramesResetAgeTime;
            }
            set {
                if ((value == this.DownFramesResetAgeTime)) {
                    return;
                }
                this.downFramesResetAgeTime = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DownFramesResetAgeTime"));
            }
        }
        
        public byte NumSharedVlans {
            get {
                return this.numSharedVlans;
            }
            set {
                if ((value == this.NumSharedVlans)) {
                    return;
                }
                this.numSharedVlans = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("NumSharedVlans"));
            }
        }
        
        public bool AllowSimpleBridge {
            get {
                return this.allowSimpleBridge;
            }
            set {
                if ((value == this.AllowSimpleBridge)) {
                    return;
                }
                this.allowSimpleBridge = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("AllowSimpleBridge"));
            }
        }
        
        public bool MacOverwrite {
            get {
                return this.macOverwrite;
            }
            set {
                if ((value == this.MacOverwrite)) {
                    return;
                }
                this.macOverwrite = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MacOverwrite"));
            }
        }
        
        public bool DiscardUnlearned {
            get {
                return this.discardUnlearned;
            }
            set {
                if ((value == this.DiscardUnlearned)) {
                    return;
                }
                this.discardUnlearned = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DiscardUnlearned"));
            }
        }
        
        public bool AllowTaggedOnSimpleBridge {
            get {
                return this.allowTaggedOnSimpleBridge;
            }
            set {
                if ((value == this.AllowTaggedOnSimpleBridge)) {
                    return;
                }
                this.allowTaggedOnSimpleBridge = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("AllowTaggedOnSimpleBridge"));
            }
        }
        
        public bool Reserved0 {
            get {
                return this.reserved0;
            }
            set {
                if ((value == this.Reserved0)) {
                    return;
                }
                this.reserved0 = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Reserved0"));
            }
        }
        
        public bool Reserved1 {
            get {
                return this.reserved1;
            }
            set {
                if ((value == this.Reserved1)) {
                    return;
                }
                this.reserved1 = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Reserved1"));
            }
        }
        
        public bool Reserved2 {
            get {
                return this.reserved2;
            }
            set {
                if ((value == this.Reserved2)) {
                    return;
                }
                this.reserved2 = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Reserved2"));
            }
        }
        
        public bool Reserved3 {
            get {
                return this.reserved3;
            }
            set {
                if ((value == this.Reserved3)) {
                    return;
                }
                this.reserved3 = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Reserved3"));
            }
        }
        
        public bool Reserved4 {
            get {
                return this.reserved4;
            }
            set {
                if ((value == this.Reserved4)) {
                    return;
                }
                this.reserved4 = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Reserved4"));
            }
        }
        
        public bool Reserved5 {
            get {
                return this.reserved5;
            }
            set {
                if ((value == this.Reserved5)) {
                    return;
                }
                this.reserved5 = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Reserved5"));
            }
        }
        
        /// <summary>
        /// Compares all thirteen values in declaration order and stops at the first mismatch.
        /// Reaching the innermost test means the first twelve matched, so its result decides.
        /// </summary>
        public bool Equals(GetOltBridgingConfigurationResponseBase other) {
            if ((other == null)) {
                return false;
            }
            if (this.AgeTimeMs.Equals(other.AgeTimeMs)) {
                if (this.DownFramesResetAgeTime.Equals(other.DownFramesResetAgeTime)) {
                    if (this.NumSharedVlans.Equals(other.NumSharedVlans)) {
                        if (this.AllowSimpleBridge.Equals(other.AllowSimpleBridge)) {
                            if (this.MacOverwrite.Equals(other.MacOverwrite)) {
                                if (this.DiscardUnlearned.Equals(other.DiscardUnlearned)) {
                                    if (this.AllowTaggedOnSimpleBridge.Equals(other.AllowTaggedOnSimpleBridge)) {
                                        if (this.Reserved0.Equals(other.Reserved0)) {
                                            if (this.Reserved1.Equals(other.Reserved1)) {
                                                if (this.Reserved2.Equals(other.Reserved2)) {
                                                    if (this.Reserved3.Equals(other.Reserved3)) {
                                                        if (this.Reserved4.Equals(other.Reserved4)) {
                                                            return this.Reserved5.Equals(other.Reserved5);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// Writes the fields in the fixed order that Unpack and GetByteLength mirror: a
        /// little-endian uint, then twelve single bytes. BinaryWriter stores a bool as one byte of
        /// 0 or 1 and a byte as itself.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            writer.Write(this.AgeTimeMs);
            writer.Write(this.DownFramesResetAgeTime);
            writer.Write(this.NumSharedVlans);
            writer.Write(this.AllowSimpleBridge);
            writer.Write(this.MacOverwrite);
            writer.Write(this.DiscardUnlearned);
            writer.Write(this.AllowTaggedOnSimpleBridge);
            writer.Write(this.Reserved0);
            writer.Write(this.Reserved1);
            writer.Write(this.Reserved2);
            writer.Write(this.Reserved3);
            writer.Write(this.Reserved4);
            writer.Write(this.Reserved5);
        }
        
        /// <summary>
        /// Reads in the same order as Pack. Each read is wrapped so a short stream or other read
        /// error surfaces as a MessageUnpackException naming the field; the original exception is
        /// not passed into it. Values are assigned through the setters, so fields read before a
        /// failure keep their new values and raise change events.
        /// </summary>
        public override void Unpack(BinaryReader reader) {
            try {
                this.AgeTimeMs = reader.ReadUInt32();
            }
            catch (Exception e) {
                throw new MessageUnpackException("AgeTimeMs");
            }
            try {
                // ReadBoolean treats any non-zero byte as true. A received byte of 2 therefore
                // reads back as true, and Pack writes it as 1.
                this.DownFramesResetAgeTime = reader.ReadBoolean();
            }
            catch (Exception e) {
                throw new MessageUnpackException("DownFramesResetAgeTime");
            }
            try {
                this.NumSharedVlans = reader.ReadByte();
            }
            catch (Exception e) {
                throw new MessageUnpackException("NumSharedVlans");
            }
            try {
                this.AllowSimpleBridge = reader.ReadBoolean();
            }
            catch (Exception e) {
                throw new MessageUnpackException("AllowSimpleBridge");
            }
            try {
                this.MacOverwrite = reader.ReadBoolean();
            }
            catch (Exception e) {
                throw new MessageUnpackException("MacOverwrite");
            }
            try {
                this.DiscardUnlearned = reader.ReadBoolean();
            }
            catch (Exception e) {
                throw new MessageUnpackException("DiscardUnlearned");
            }
            try {
                this.AllowTaggedOnSimpleBridge = reader.ReadBoolean();
            }
            catch (Exception e) {
                throw new MessageUnpackException("AllowTaggedOnSimpleBridge");
            }
            try {
                this.Reserved0 = reader.ReadBoolean();
            }
            catch (Exception e) {
                throw new MessageUnpackException("Reserved0");
            }
            try {
                this.Reserved1 = reader.ReadBoolean();
            }
            catch (Exception e) {
                throw new MessageUnpackException("Reserved1");
            }
            try {
                this.Reserved2 = reader.ReadBoolean();
            }
            catch (Exception e) {
                throw new MessageUnpackException("Reserved2");
            }
            try {
                this.Reserved3 = reader.ReadBoolean();
            }
            catch (Exception e) {
                throw new MessageUnpackException("Reserved3");
            }
            try {
                this.Reserved4 = reader.ReadBoolean();
            }
            catch (Exception e) {
                throw new MessageUnpackException("Reserved4");
            }
            try {
                this.Reserved5 = reader.ReadBoolean();
            }
            catch (Exception e) {
                throw new MessageUnpackException("Reserved5");
            }
        }
        
        /// <summary>
        /// Mirrors Pack: 4 bytes for AgeTimeMs plus 1 for each of the twelve one-byte fields, so
        /// the total is 4 + 12 = 16. Adding or reordering a field means changing Pack, Unpack and
        /// this sum together.
        /// </summary>
        public virtual int GetByteLength() {
            int length = 0;
            length = (length + 4);
            length = (length + 1);
            length = (length + 1);
            length = (length + 1);
            length = (length + 1);
            length = (length + 1);
            length = (length + 1);
            length = (length + 1);
            length = (length + 1);
            length = (length + 1);
            length = (length + 1);
            length = (length + 1);
            length = (length + 1);
            return length;
        }
    }
    
    public  class GetOltBridgingConfigurationResponse : GetOltBridgingConfigurationResponseBase, IMessageResponse, IEquatable<GetOltBridgingConfigurationResponse>, ICloneable {
        
        /// <summary>
        /// Leaves every value at zero or false, the state each send's fresh response object starts
        /// in.
        /// </summary>
        public GetOltBridgingConfigurationResponse() {
        }
        
        /// <summary>
        /// Returns the same ID as GetOltBridgingConfigurationRequest.
        /// </summary>
        ushort IMessagePart.MessageID {
            get {
                return 79;
            }
        }
        
        /// <summary>
        /// Adds only a null check; the field-by-field comparison is the base one.
        /// </summary>
        public bool Equals(GetOltBridgingConfigurationResponse other) {
            if ((other == null)) {
                return false;
            }
            return base.Equals(other);
        }
        
        /// <summary>
        /// Pack, Unpack and GetByteLength only defer to the base, so the response's wire form is
        /// exactly the 16 bytes defined there.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader) {
            base.Unpack(reader);
        }
        
        public override int GetByteLength() {
            int length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// Starts from a default instance and copies each value through the setters. Every field,
        /// reserved ones included, then matches, so Equals on the pair returns true.
        /// </summary>
        public GetOltBridgingConfigurationResponse Clone() {
            GetOltBridgingConfigurationResponse newGetOltBridgingConfigurationResponse = new GetOltBridgingConfigurationResponse();
            newGetOltBridgingConfigurationResponse.AgeTimeMs = this.AgeTimeMs;
            newGetOltBridgingConfigurationResponse.DownFramesResetAgeTime = this.DownFramesResetAgeTime;
            newGetOltBridgingConfigurationResponse.NumSharedVlans = this.NumSharedVlans;
            newGetOltBridgingConfigurationResponse.AllowSimpleBridge = this.AllowSimpleBridge;
            newGetOltBridgingConfigurationResponse.MacOverwrite = this.MacOverwrite;
            newGetOltBridgingConfigurationResponse.DiscardUnlearned = this.DiscardUnlearned;
            newGetOltBridgingConfigurationResponse.AllowTaggedOnSimpleBridge = this.AllowTaggedOnSimpleBridge;
            newGetOltBridgingConfigurationResponse.Reserved0 = this.Reserved0;
            newGetOltBridgingConfigurationResponse.Reserved1 = this.Reserved1;
            newGetOltBridgingConfigurationResponse.Reserved2 = this.Reserved2;
            newGetOltBridgingConfigurationResponse.Reserved3 = this.Reserved3;
            newGetOltBridgingConfigurationResponse.Reserved4 = this.Reserved4;
            newGetOltBridgingConfigurationResponse.Reserved5 = this.Reserved5;
            return newGetOltBridgingConfigurationResponse;
        }
        
        object ICloneable.Clone() {
            return this.Clone();
        }
        
        /// <summary>
        /// Builds a set request carrying all thirteen values, reserved flags included. A
        /// configuration read with the get request can be sent unchanged or after editing.
        /// </summary>
        public SetOltBridgingConfigurationRequest ToSetRequest() {
            SetOltBridgingConfigurationRequest toRequest = new SetOltBridgingConfigurationRequest();;
            toRequest.AgeTimeMs = this.AgeTimeMs;
            toRequest.DownFramesResetAgeTime = this.DownFramesResetAgeTime;
            toRequest.NumSharedVlans = this.NumSharedVlans;
            toRequest.AllowSimpleBridge = this.AllowSimpleBridge;
            toRequest.MacOverwrite = this.MacOverwrite;
            toRequest.DiscardUnlearned = this.DiscardUnlearned;
            toRequest.AllowTaggedOnSimpleBridge = this.AllowTaggedOnSimpleBridge;
            toRequest.Reserved0 = this.Reserved0;
            toRequest.Reserved1 = this.Reserved1;
            toRequest.Reserved2 = this.Reserved2;
            toRequest.Reserved3 = this.Reserved3;
            toRequest.Reserved4 = this.Reserved4;
            toRequest.Reserved5 = this.Reserved5;
            return toRequest;
        }
    }
}
