/*
 * Holds the TELBEZO 2.0 variant of the TLV data: a firmware version byte list plus chipset ID,
 * serial number and ONU capability sub-structures, with the version classifier fixed at Telbezo20.
 * Pack writes the base part, then the one-byte firmware length, the firmware bytes and the three
 * sub-structures. UnpackClassifiedFields reads the same fields in the same order, and
 * GetSpecificByteLength sizes them. Setters reject null, skip unchanged references, and raise
 * PropertyChanged on change. The firmware list can only be replaced by one with identical entry
 * bounds.
 */
namespace Ixnedex.Host.Messages.Tip.Structures {
    using System.IO;
    using System.Collections.Generic;
    using System;
    using System.ComponentModel;
    using Ixnedex.Host.MessageFramework;
    
    
    public class TelbezoTlvData20 : TelbezoTlvDataBase, IEquatable<TelbezoTlvData20> {
        
        /// <summary>
        /// None of these four fields is null after construction: the constructor fills all of them
        /// and every setter rejects null.
        /// </summary>
        private BoundedList<byte> fwver;
        
        private TelbezoChipsetIdTlv chipId;
        
        private TelbezoSerialNumberTlv sn;
        
        private TelbezoOnuCapsTlv caps;
        
        public TelbezoTlvData20() {
            this.fwver = new BoundedList<byte>();
            this.chipId = new TelbezoChipsetIdTlv();
            this.sn = new TelbezoSerialNumberTlv();
            this.caps = new TelbezoOnuCapsTlv();
            // Assigns through base so the value reaches the base setter; the override below only
            // validates and stores nothing.
            base.TelbezoExtVer = TelbezoVersion.Telbezo20;
        }
        
        /// <summary>
        /// Firmware bytes are appended to the list created by this(), so that list object and its
        /// bounds are kept. The other three values go through their setters, so a null argument
        /// throws ArgumentNullException.
        /// </summary>
        public TelbezoTlvData20(IEnumerable<byte> fwver, TelbezoChipsetIdTlv chipId, TelbezoSerialNumberTlv sn, TelbezoOnuCapsTlv caps) : 
                this() {
            this.Fwver.AddRange(fwver);
            this.ChipId = chipId;
            this.Sn = sn;
            this.Caps = caps;
        }
        
        /// <summary>
        /// Not stored: computed from Fwver.Count on each read, cast to byte, and written as the
        /// length prefix in Pack. For example, four firmware bytes give FwLen 4.
        /// </summary>
        public byte FwLen {
            get {
                return ((byte)(this.Fwver.Count));
            }
        }
        
        public BoundedList<byte> Fwver {
            get {
                return this.fwver;
            }
            set {
                // Checks run in this order. The current list is a no-op with no event, null
                // throws, and a list whose MinimumEntries or MaximumEntries differ from the
                // current list throws ArgumentException, so replacing the list never changes its
                // bounds.
                if ((value == this.Fwver)) {
                    return;
                }
                if ((value == null)) {
                    throw new ArgumentNullException();
                }
                if (((value.MinimumEntries != this.fwver.MinimumEntries) 
                            || (value.MaximumEntries != this.fwver.MaximumEntries))) {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.fwver = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Fwver"));
            }
        }
        
        public TelbezoChipsetIdTlv ChipId {
            get {
                return this.chipId;
            }
            set {
                // Same pattern as Fwver without the bounds check: an equal value returns early,
                // null throws, and otherwise the value is stored and a notification raised. Sn and
                // Caps below work the same way.
                if ((value == this.ChipId)) {
                    return;
                }
                if ((value == null)) {
                    throw new ArgumentNullException();
                }
                this.chipId = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ChipId"));
            }
        }
        
        public TelbezoSerialNumberTlv Sn {
            get {
                return this.sn;
            }
            set {
                if ((value == this.Sn)) {
                    return;
                }
                if ((value == null)) {
                    throw new ArgumentNullException();
                }
                this.sn = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Sn"));
            }
        }
        
        public TelbezoOnuCapsTlv Caps {
            get {
                return this.caps;
            }
            set {
                if ((value == this.Caps)) {
                    return;
                }
                if ((value == null)) {
                    throw new ArgumentNullException();
                }
                this.caps = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Caps"));
            }
        }
        
        /// <summary>
        /// The setter accepts only Telbezo20 and stores nothing, because the base value is already
        /// Telbezo20.
        /// </summary>
        public override TelbezoVersion TelbezoExtVer {
            get {
                return base.TelbezoExtVer;
            }
            set {
                if ((value != TelbezoVersion.Telbezo20)) {
                    throw new MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from Telbezo20");
                }
            }
        }
        
        /// <summary>
        /// Short-circuits in order: base fields first, then the firmware bytes via EntriesEqual,
        /// then ChipId, Sn and Caps through their own Equals.
        /// </summary>
        public bool Equals(TelbezoTlvData20 other) {
            if ((other == null)) {
                return false;
            }
            return (((((base.Equals(other) 
                        && this.Fwver.EntriesEqual(other.Fwver)) 
                        && this.ChipId.Equals(other.ChipId)) 
                        && this.Sn.Equals(other.Sn)) 
                        && this.Caps.Equals(other.Caps)));
        }
        
        /// <summary>
        /// Only a TelbezoTlvData20 or a subclass can compare equal; any other TelbezoTlvDataBase
        /// type returns false before the cast is reached.
        /// </summary>
        public override bool Equals(TelbezoTlvDataBase other) {
            return (((other != null) 
                        && typeof(TelbezoTlvData20).IsAssignableFrom(other.GetType())) 
                        && this.Equals((TelbezoTlvData20)(other)));
        }
        
        /// <summary>
        /// Field order must match UnpackClassifiedFields: the length byte, then exactly FwLen
        /// firmware bytes written one at a time, then ChipId, Sn and Caps.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
            writer.Write(this.FwLen);
            for (int i = 0; (i < this.Fwver.Count); i = (i + 1)) {
                writer.Write(this.Fwver[i]);
            }
            this.ChipId.Pack(writer);
            this.Sn.Pack(writer);
            this.Caps.Pack(writer);
        }
        
        /// <summary>
        /// Starts from a fresh instance, so the version is already Telbezo20, then assigns clones
        /// through the setters. The Fwver setter's bounds check means the cloned list must keep the
        /// original's MinimumEntries and MaximumEntries.
        /// </summary>
        public TelbezoTlvData20 CloneSpecific() {
            TelbezoTlvData20 t1343 = new TelbezoTlvData20();
            t1343.Fwver = this.Fwver.Clone();
            t1343.ChipId = this.ChipId.Clone();
            t1343.Sn = this.Sn.Clone();
            t1343.Caps = this.Caps.Clone();
            return t1343;
        }
        
        /// <summary>
        /// Depends only on Fwver.Count plus three fixed constants. For example, four firmware bytes
        /// give 1 + 4 + 8 + 38 + 26 = 77.
        /// </summary>
        protected override int GetSpecificByteLength() {
            int length = 0;
            length = (length + 1);
            length = (length + this.Fwver.Count);
            length = (length + 8);
            length = (length + 38);
            length = (length + 26);
            return length;
        }
        
        /// <summary>
        /// Fills the existing objects in place rather than through the setters, so no
        /// PropertyChanged is raised here. If a later field fails, earlier ones keep their newly
        /// read values.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader) {
            byte fwLength = 0;
            try {
                // Any failure reading the length byte, such as end of stream, is reported as a
                // MessageUnpackException naming FwLen.
                fwLength = reader.ReadByte();
            }
            catch (Exception ) {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("FwLen");
            }
            try {
                // Clearing first drops old contents, so exactly fwLength bytes remain afterwards.
                // A length of zero leaves Fwver empty, and any exception while reading or adding
                // is reported against Fwver.
                this.Fwver.Clear();
                for (; (this.Fwver.Count < fwLength); ) {
                    byte entry = reader.ReadByte();
                    this.Fwver.Add(entry);
                }
            }
            catch (Exception ) {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Fwver");
            }
            try {
                // Only MessageUnpackException is caught here. It is rethrown with the field name
                // and the inner FailurePath, while other exception types pass through unchanged;
                // Sn and Caps below follow the same pattern.
                this.ChipId.Unpack(reader);
            }
            catch (MessageUnpackException exception) {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("ChipId", exception.FailurePath);
            }
            try {
                this.Sn.Unpack(reader);
            }
            catch (MessageUnpackException exception1) {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Sn", exception1.FailurePath);
            }
            try {
                this.Caps.Unpack(reader);
            }
            catch (MessageUnpackException exception2) {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Caps", exception2.FailurePath);
            }
        }
        
        /// <summary>
        /// Returns the CloneSpecific copy typed as object to satisfy the base override.
        /// </summary>
        public override object Clone() {
            return this.CloneSpecific();
        }
    }
}
