/*
 * Keeps a local, bindable copy of one ONU port's policing settings and syncs it with the device
 * over an OltCommunication connection. Get sends a GetTelbezoPolicingRequest for TargetPort and,
 * on success, overwrites all five properties from the reply; Set sends all five in a
 * SetTelbezoPolicingRequest and on success takes back only TargetPort. The Try variants return the
 * send result instead of throwing on recorded errors. The connection may be null at construction
 * and replaced later with ReInitializeOltConnection, and Get and Set use whatever connection is
 * current. Properties, Equals, Pack and Unpack mirror GetTelbezoPolicingResponseBase, so both
 * share one byte layout.
 */
namespace Ixnedex.Host.Messages.Tip.Persistent {
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;
    using OltCommunicationLib;
    using System;
    using System.ComponentModel;
    using System.IO;
    using Utilities;

    public class TelbezoPolicingUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoPolicingUtil> {
        /// <summary>
        /// Not packed or compared in Equals; Clone hands the same connection reference to the copy.
        /// </summary>
        private OltCommunication olt;
        private TelbezoOnuPortLabelBase targetPort;
        private bool policingEnabled;
        private UInt24 cir;
        private UInt24 policeBucket;
        private UInt24 extraBucket;
        
        /// <summary>
        /// The connection is stored first; the policing fields then start at the same defaults as
        /// the response base, with a TelbezoOnuPortLabel21 port.
        /// </summary>
        public TelbezoPolicingUtil(OltCommunication olt) {
            this.ReInitializeOltConnection(olt);
            this.targetPort = new Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabel21();
            this.policingEnabled = false;
            this.cir = new Utilities.UInt24();
            this.policeBucket = new Utilities.UInt24();
            this.extraBucket = new Utilities.UInt24();
        }
        
        /// <summary>
        /// Leaves the connection null, so ReInitializeOltConnection must provide one before Get or
        /// Set.
        /// </summary>
        public TelbezoPolicingUtil() : 
                this(null) {
        }
        
        public TelbezoOnuPortLabelBase TargetPort {
            get {
                return this.targetPort;
            }
            set {
                // Assigning the same instance does nothing; null throws, since the field is never
                // null.
                if (((object)value == (object)this.TargetPort)) {
                    return;
                }
                if (((object)value == null)) {
                    throw new System.ArgumentNullException();
                }
                this.targetPort = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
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
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PolicingEnabled"));
            }
        }
        
        public UInt24 Cir {
            get {
                return this.cir;
            }
            set {
                if ((value == this.Cir)) {
                    return;
                }
                this.cir = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Cir"));
            }
        }
        
        public UInt24 PoliceBucket {
            get {
                return this.policeBucket;
            }
            set {
                if ((value == this.PoliceBucket)) {
                    return;
                }
                this.policeBucket = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PoliceBucket"));
            }
        }
        
        public UInt24 ExtraBucket {
            get {
                return this.extraBucket;
            }
            set {
                if ((value == this.ExtraBucket)) {
                    return;
                }
                this.extraBucket = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ExtraBucket"));
            }
        }
        
        /// <summary>
        /// Only swaps the connection used by later sends; the cached policing values are kept.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt) {
            this.olt = olt;
        }
        
        public void Get() {
            this.TryGet().ThrowErrorExceptions();
        }
        
        /// <summary>
        /// The request takes the cached TargetPort reference, not a copy. SendResult throws
        /// IDFieldMismatchException if a successful reply names another port, so the assignments
        /// below run only for a matching port; on failure the cached values stay as they were.
        /// </summary>
        public GetTelbezoPolicingRequest.SendResult TryGet() {
            GetTelbezoPolicingRequest req = new GetTelbezoPolicingRequest();
            req.TargetPort = this.TargetPort;
            GetTelbezoPolicingRequest.SendResult result = req.TrySend(this.olt);
            if (result.IsSuccess) {
                this.TargetPort = result.Response.TargetPort;
                this.PolicingEnabled = result.Response.PolicingEnabled;
                this.Cir = result.Response.Cir;
                this.PoliceBucket = result.Response.PoliceBucket;
                this.ExtraBucket = result.Response.ExtraBucket;
            }
            return result;
        }
        
        public void Set() {
            this.TrySet().ThrowErrorExceptions();
        }
        
        /// <summary>
        /// Sends the cached values as they are, sharing the same objects with the request; on
        /// success only TargetPort is refreshed from the reply, and the other fields keep the
        /// values just sent.
        /// </summary>
        public SetTelbezoPolicingRequest.SendResult TrySet() {
            SetTelbezoPolicingRequest req = new SetTelbezoPolicingRequest();
            req.TargetPort = this.TargetPort;
            req.PolicingEnabled = this.PolicingEnabled;
            req.Cir = this.Cir;
            req.PoliceBucket = this.PoliceBucket;
            req.ExtraBucket = this.ExtraBucket;
            SetTelbezoPolicingRequest.SendResult result = req.TrySend(this.olt);
            if (result.IsSuccess) {
                this.TargetPort = result.Response.TargetPort;
            }
            return result;
        }
        
        /// <summary>
        /// The new instance shares this one's connection; the port and rates go through their Clone
        /// methods.
        /// </summary>
        public TelbezoPolicingUtil Clone() {
            TelbezoPolicingUtil retVal = new TelbezoPolicingUtil(this.olt);
            retVal.TargetPort = ((Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase)(this.TargetPort.Clone()));
            retVal.PolicingEnabled = this.PolicingEnabled;
            retVal.Cir = this.Cir.Clone();
            retVal.PoliceBucket = this.PoliceBucket.Clone();
            retVal.ExtraBucket = this.ExtraBucket.Clone();
            return retVal;
        }
        
        object ICloneable.Clone() {
            return this.Clone();
        }
        
        /// <summary>
        /// The connection is ignored, so two utilities with equal policing values compare equal
        /// even when bound to different OLTs.
        /// </summary>
        public bool Equals(TelbezoPolicingUtil other) {
            if ((other as object) == null) {
                return false;
            }
            if (this.TargetPort.Equals(other.TargetPort)) {
                if (this.PolicingEnabled.Equals(other.PolicingEnabled)) {
                    UInt24 ownCir = this.Cir;
                    if (ownCir.Equals(other.Cir)) {
                        UInt24 ownPoliceBucket = this.PoliceBucket;
                        if (ownPoliceBucket.Equals(other.PoliceBucket)) {
                            return this.ExtraBucket.Equals(other.ExtraBucket);
                        }
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// Same layout as GetTelbezoPolicingResponseBase.Pack: port label, one flag byte, then
        /// three 24-bit values.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer) {
            this.TargetPort.Pack(writer);
            writer.Write(this.PolicingEnabled);
            UInt24 cirValue = this.Cir;
            cirValue.Pack(writer);
            UInt24 policeBucketValue = this.PoliceBucket;
            policeBucketValue.Pack(writer);
            this.ExtraBucket.Pack(writer);
        }
        
        /// <summary>
        /// Error wrapping matches the response base: a TargetPort MessageUnpackException keeps its
        /// FailurePath, and any failure on the other fields becomes a MessageUnpackException naming
        /// that field.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader) {
            try {
                this.TargetPort = Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex) {
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }
            try {
                this.PolicingEnabled = reader.ReadBoolean();
            }
            catch (Exception) {
                throw new MessageUnpackException("PolicingEnabled");
            }
            try {
                this.Cir = UInt24.StaticUnpack(reader);
            }
            catch (Exception) {
                throw new MessageUnpackException("Cir");
            }
            try {
                this.PoliceBucket = UInt24.StaticUnpack(reader);
            }
            catch (Exception) {
                throw new MessageUnpackException("PoliceBucket");
            }
            try {
                this.ExtraBucket = UInt24.StaticUnpack(reader);
            }
            catch (Exception) {
                throw new MessageUnpackException("ExtraBucket");
            }
        }
    }
}
