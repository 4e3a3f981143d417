/*
 * Stores the fields of a get-policing reply and defines their binary layout: TargetPort label, a
 * one-byte PolicingEnabled flag, then CIR, police bucket and extra bucket as 24-bit values. Every
 * property setter returns early when the new value equals the current one and otherwise raises
 * PropertyChanged through PackableNotifyBase, so listeners see only real changes. Pack, Unpack and
 * GetByteLength must keep the same field order and sizes, since the reply is read back byte for
 * byte.
 */
namespace Ixnedex.Host.Messages.Tip {
    using System;
    using System.ComponentModel;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;
    using Utilities;


    public class GetTelbezoPolicingResponseBase : Ixnedex.Host.MessageFramework.PackableNotifyBase, System.IEquatable<GetTelbezoPolicingResponseBase> {
        private Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase targetPort;
        private bool policingEnabled;
        private Utilities.UInt24 cir;
        private Utilities.UInt24 policeBucket;
        private Utilities.UInt24 extraBucket;

        public GetTelbezoPolicingResponseBase() {
            // Defaults: a TelbezoOnuPortLabel21 port, policing off and freshly constructed UInt24
            // values.
            this.targetPort = new Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabel21();
            this.policingEnabled = false;
            this.cir = new Utilities.UInt24();
            this.policeBucket = new Utilities.UInt24();
            this.extraBucket = new Utilities.UInt24();
        }

        /// <summary>
        /// Fields get the same defaults first, so each setter below has a current value to compare
        /// against and TargetPort is never null; a null targetPort argument then throws
        /// ArgumentNullException.
        /// </summary>
        public GetTelbezoPolicingResponseBase(Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase targetPort, bool policingEnabled, Utilities.UInt24 cir, Utilities.UInt24 policeBucket, Utilities.UInt24 extraBucket) {
            this.targetPort = new Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabel21();
            this.policingEnabled = false;
            this.cir = new Utilities.UInt24();
            this.policeBucket = new Utilities.UInt24();
            this.extraBucket = new Utilities.UInt24();
            this.TargetPort = targetPort;
            this.PolicingEnabled = policingEnabled;
            this.Cir = cir;
            this.PoliceBucket = policeBucket;
            this.ExtraBucket = extraBucket;
        }

        public Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase TargetPort {
            get {
                return this.targetPort;
            }
            set {
                // Assigning the same instance is a no-op. Because the field is never null, a null
                // value can never match here and always reaches the throw below.
                if (((object)value == (object)this.TargetPort)) {
                    return;
                }
                if (((object)value == null)) {
                    throw new System.ArgumentNullException();
                }
                this.targetPort = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
            }
        }

        public bool PolicingEnabled {
            get {
                return this.policingEnabled;
            }
            set {
                if ((value == this.PolicingEnabled)) {
                    return;
                }
                this.policingEnabled = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PolicingEnabled"));
            }
        }

        public Utilities.UInt24 Cir {
            get {
                return this.cir;
            }
            set {
                // No PropertyChanged is raised when the new value compares equal under UInt24's ==
                // operator; PoliceBucket and ExtraBucket follow the same rule.
                if ((value == this.Cir)) {
                    return;
                }
                this.cir = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Cir"));
            }
        }

        public Utilities.UInt24 PoliceBucket {
            get {
                return this.policeBucket;
            }
            set {
                if ((value == this.PoliceBucket)) {
                    return;
                }
                this.policeBucket = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PoliceBucket"));
            }
        }

        public Utilities.UInt24 ExtraBucket {
            get {
                return this.extraBucket;
            }
            set {
                if ((value == this.ExtraBucket)) {
                    return;
                }
                this.extraBucket = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ExtraBucket"));
            }
        }

        /// <summary>
        /// Compares all five fields in packing order and stops at the first mismatch; a null other
        /// gives false.
        /// </summary>
        public bool Equals(GetTelbezoPolicingResponseBase other) {
            if ((other as object) == null) {
                return false;
            }
            if (this.TargetPort.Equals(other.TargetPort)) {
                if (this.PolicingEnabled.Equals(other.PolicingEnabled)) {
                    Utilities.UInt24 ownCir = this.Cir;
                    if (ownCir.Equals(other.Cir)) {
                        Utilities.UInt24 ownPoliceBucket = this.PoliceBucket;
                        if (ownPoliceBucket.Equals(other.PoliceBucket)) {
                            return this.ExtraBucket.Equals(other.ExtraBucket);
                        }
                    }
                }
            }
            return false;
        }

        public override void Pack(System.IO.BinaryWriter writer) {
            this.TargetPort.Pack(writer);
            // BinaryWriter.Write(bool) emits one byte, which is the 1 counted in GetByteLength.
            writer.Write(this.PolicingEnabled);
            Utilities.UInt24 cirValue = this.Cir;
            cirValue.Pack(writer);
            Utilities.UInt24 policeBucketValue = this.PoliceBucket;
            policeBucketValue.Pack(writer);
            this.ExtraBucket.Pack(writer);
        }

        /// <summary>
        /// Fields are read in the order Pack writes them and assigned through the setters, so
        /// listeners are notified of each value that changes.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader) {
            try {
                this.TargetPort = Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (Ixnedex.Host.MessageFramework.MessageUnpackException ex) {
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }
            try {
                this.PolicingEnabled = reader.ReadBoolean();
            }
            catch (System.Exception) {
                throw new MessageUnpackException("PolicingEnabled");
            }
            try {
                this.Cir = Utilities.UInt24.StaticUnpack(reader);
            }
            catch (System.Exception) {
                throw new MessageUnpackException("Cir");
            }
            try {
                this.PoliceBucket = Utilities.UInt24.StaticUnpack(reader);
            }
            catch (System.Exception) {
                throw new MessageUnpackException("PoliceBucket");
            }
            try {
                this.ExtraBucket = Utilities.UInt24.StaticUnpack(reader);
            }
            catch (System.Exception) {
                throw new MessageUnpackException("ExtraBucket");
            }
        }

        /// <summary>
        /// The port label's own length plus 1 byte for PolicingEnabled and 3 for each UInt24. For
        /// example, a 4-byte label gives 4 + 1 + 3 + 3 + 3 = 14.
        /// </summary>
        public virtual int GetByteLength() {
            int size = 0;
            size = (size + ((Utilities.IHasByteLength)(this.TargetPort)).GetByteLength());
            size = (size + 1);
            size = (size + 3);
            size = (size + 3);
            size = (size + 3);
            return size;
        }
    }
}
