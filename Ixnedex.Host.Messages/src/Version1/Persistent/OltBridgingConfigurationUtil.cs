/*
 * Keeps a local, bindable copy of the OLT bridging settings and moves it to and from the device
 * and a byte stream. TryGet sends a GetOltBridgingConfigurationRequest over the stored connection
 * and, on success, copies the thirteen response values into the properties. TrySet copies the
 * properties into a SetOltBridgingConfigurationRequest and sends it. Get and Set pass each result
 * to ThrowErrorExceptions. Setters raise PropertyChanged only when a value differs, and Pack and
 * Unpack move the same thirteen values in one fixed order.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.MessageFramework;
using System.IO;
using OltCommunicationLib;
using Utilites;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class OltBridgingConfigurationUtil : PackableNotifyBase, ICloneable, IEquatable<OltBridgingConfigurationUtil>
    {
        /// <summary>
        /// The connection passed to TrySend by both TryGet and TrySet. Clone shares it, and Equals
        /// ignores it.
        /// </summary>
        private OltCommunication olt;

        private UInt32 ageTimeMs;
        private Boolean downFramesResetAgeTime;
        private Byte numSharedVlans;
        private Boolean allowSimpleBridge;
        private Boolean macOverwrite;
        private Boolean discardUnlearned;
        private Boolean allowTaggedOnSimpleBridge;
        private Boolean reserved0;
        private Boolean reserved1;
        private Boolean reserved2;
        private Boolean reserved3;
        private Boolean reserved4;
        private Boolean reserved5;

        /// <summary>
        /// Stores the connection first, then sets every setting to zero or false. Because this runs
        /// before anyone can subscribe, the setter checks and change events are bypassed by writing
        /// the fields directly.
        /// </summary>
        public OltBridgingConfigurationUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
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
        /// Leaves the connection null. ReInitializeOltConnection can attach one later, and Get and
        /// Set use whatever is stored when they run.
        /// </summary>
        public OltBridgingConfigurationUtil()
            : this((OltCommunication)null)
        {
        }

        public UInt32 AgeTimeMs
        {
            get { return ageTimeMs; }
            set
            {
                // Comparing with the current value suppresses redundant events. Setting 300 twice
                // in a row raises PropertyChanged once; every property below follows the same
                // rule.
                if (value == AgeTimeMs) return;
                ageTimeMs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AgeTimeMs"));
            }
        }

        public Boolean DownFramesResetAgeTime
        {
            get { return downFramesResetAgeTime; }
            set
            {
                if (value == DownFramesResetAgeTime) return;
                downFramesResetAgeTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DownFramesResetAgeTime"));
            }
        }

        public Byte NumSharedVlans
        {
            get { return numSharedVlans; }
            set
            {
                if (value == NumSharedVlans) return;
                numSharedVlans = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NumSharedVlans"));
            }
        }

        public Boolean AllowSimpleBridge
        {
            get { return allowSimpleBridge; }
            set
            {
                if (value == AllowSimpleBridge) return;
                allowSimpleBridge = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AllowSimpleBridge"));
            }
        }

        public Boolean MacOverwrite
        {
            get { return macOverwrite; }
            set
            {
                if (value == MacOverwrite) return;
                macOverwrite = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MacOverwrite"));
            }
        }

        public Boolean DiscardUnlearned
        {
            get { return discardUnlearned; }
            set
            {
                if (value == DiscardUnlearned) return;
                discardUnlearned = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DiscardUnlearned"));
            }
        }

        public Boolean AllowTaggedOnSimpleBridge
        {
            get { return allowTaggedOnSimpleBridge; }
            set
            {
                if (value == AllowTaggedOnSimpleBridge) return;
                allowTaggedOnSimpleBridge = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AllowTaggedOnSimpleBridge"));
            }
        }

        public Boolean Reserved0
        {
            get { return reserved0; }
            set
            {
                if (value == Reserved0) return;
                reserved0 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved0"));
            }
        }

        public Boolean Reserved1
        {
            get { return reserved1; }
            set
            {
                if (value == Reserved1) return;
                reserved1 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved1"));
            }
        }

        public Boolean Reserved2
        {
            get { return reserved2; }
            set
            {
                if (value == Reserved2) return;
                reserved2 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved2"));
            }
        }

        public Boolean Reserved3
        {
            get { return reserved3; }
            set
            {
                if (value == Reserved3) return;
                reserved3 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved3"));
            }
        }

        public Boolean Reserved4
        {
            get { return reserved4; }
            set
            {
                if (value == Reserved4) return;
                reserved4 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved4"));
            }
        }

        public Boolean Reserved5
        {
            get { return reserved5; }
            set
            {
                if (value == Reserved5) return;
                reserved5 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved5"));
            }
        }


        /// <summary>
        /// Swaps only the connection and keeps all settings. A copy loaded from one OLT can
        /// therefore be written to another by calling Set afterwards.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Runs TryGet and lets ThrowErrorExceptions act on its result, for callers that prefer
        /// exceptions over checking IsSuccess.
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// A new request is created and sent on each call, so no request object is reused between
        /// reads.
        /// </summary>
        public GetOltBridgingConfigurationRequest.SendResult TryGet()
        {
            var request = new GetOltBridgingConfigurationRequest();
            var result = request.TrySend(olt);
            // On failure no property is touched, and the previous values stay as they were. On
            // success each assignment goes through its setter, so only the settings that differ
            // raise PropertyChanged.
            if (result.IsSuccess)
            {
                AgeTimeMs = result.Response.AgeTimeMs;
                DownFramesResetAgeTime = result.Response.DownFramesResetAgeTime;
                NumSharedVlans = result.Response.NumSharedVlans;
                AllowSimpleBridge = result.Response.AllowSimpleBridge;
                MacOverwrite = result.Response.MacOverwrite;
                DiscardUnlearned = result.Response.DiscardUnlearned;
                AllowTaggedOnSimpleBridge = result.Response.AllowTaggedOnSimpleBridge;
                Reserved0 = result.Response.Reserved0;
                Reserved1 = result.Response.Reserved1;
                Reserved2 = result.Response.Reserved2;
                Reserved3 = result.Response.Reserved3;
                Reserved4 = result.Response.Reserved4;
                Reserved5 = result.Response.Reserved5;
            }
            return result;
        }

        /// <summary>
        /// The exception-based form of TrySet, mirroring Get.
        /// </summary>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Takes a snapshot of the current properties into a new request. Changes made after this
        /// call are not sent.
        /// </summary>
        public SetOltBridgingConfigurationRequest.SendResult TrySet()
        {
            var request = new SetOltBridgingConfigurationRequest();

            request.AgeTimeMs = AgeTimeMs;
            request.DownFramesResetAgeTime = DownFramesResetAgeTime;
            request.NumSharedVlans = NumSharedVlans;
            request.AllowSimpleBridge = AllowSimpleBridge;
            request.MacOverwrite = MacOverwrite;
            request.DiscardUnlearned = DiscardUnlearned;
            request.AllowTaggedOnSimpleBridge = AllowTaggedOnSimpleBridge;
            request.Reserved0 = Reserved0;
            request.Reserved1 = Reserved1;
            request.Reserved2 = Reserved2;
            request.Reserved3 = Reserved3;
            request.Reserved4 = Reserved4;
            request.Reserved5 = Reserved5;

            // The response is returned to the caller but not copied back, so the local values stay
            // exactly as sent.
            var result = request.TrySend(olt);
            return result;
        }

        /// <summary>
        /// Gives the copy the same connection object, and the object initializer then assigns the
        /// thirteen settings through their setters. The copy starts with no subscribers, so those
        /// events reach no one.
        /// </summary>
        public OltBridgingConfigurationUtil Clone()
        {
            return new OltBridgingConfigurationUtil(olt)
            {
                AgeTimeMs = this.AgeTimeMs,
                DownFramesResetAgeTime = this.DownFramesResetAgeTime,
                NumSharedVlans = this.NumSharedVlans,
                AllowSimpleBridge = this.AllowSimpleBridge,
                MacOverwrite = this.MacOverwrite,
                DiscardUnlearned = this.DiscardUnlearned,
                AllowTaggedOnSimpleBridge = this.AllowTaggedOnSimpleBridge,
                Reserved0 = this.Reserved0,
                Reserved1 = this.Reserved1,
                Reserved2 = this.Reserved2,
                Reserved3 = this.Reserved3,
                Reserved4 = this.Reserved4,
                Reserved5 = this.Reserved5
            };
        }

        #region ICloneable Members
        /// <summary>
        /// An explicit interface member, so ICloneable callers receive the same copy as the typed
        /// Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        #region IEquatable<OltBridgingConfigurationUtil> Members

        /// <summary>
        /// Two instances are equal when all thirteen settings match, even if they hold different
        /// connections.
        /// </summary>
        public bool Equals(OltBridgingConfigurationUtil other)
        {
            if (other == null) return false;

            if (this.AgeTimeMs.Equals(other.AgeTimeMs) &&
                this.DownFramesResetAgeTime.Equals(other.DownFramesResetAgeTime) &&
                this.NumSharedVlans.Equals(other.NumSharedVlans) &&
                this.AllowSimpleBridge.Equals(other.AllowSimpleBridge) &&
                this.MacOverwrite.Equals(other.MacOverwrite) &&
                this.DiscardUnlearned.Equals(other.DiscardUnlearned) &&
                this.AllowTaggedOnSimpleBridge.Equals(other.AllowTaggedOnSimpleBridge) &&
                this.Reserved0.Equals(other.Reserved0) &&
                this.Reserved1.Equals(other.Reserved1) &&
                this.Reserved2.Equals(other.Reserved2) &&
                this.Reserved3.Equals(other.Reserved3) &&
                this.Reserved4.Equals(other.Reserved4) &&
                this.Reserved5.Equals(other.Reserved5) ) return true;

            return false;
        }

        #endregion

        #region Packable Functions
        /// <summary>
        /// The layout is 16 bytes in this order: AgeTimeMs as 4 little-endian bytes, one byte per
        /// Boolean, and NumSharedVlans as one byte in third place. That gives 4 + 1 + 1 + 10 = 16.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(AgeTimeMs);
            writer.Write(DownFramesResetAgeTime);
            writer.Write(NumSharedVlans);
            writer.Write(AllowSimpleBridge);
            writer.Write(MacOverwrite);
            writer.Write(DiscardUnlearned);
            writer.Write(AllowTaggedOnSimpleBridge);
            writer.Write(Reserved0);
            writer.Write(Reserved1);
            writer.Write(Reserved2);
            writer.Write(Reserved3);
            writer.Write(Reserved4);
            writer.Write(Reserved5);
        }

        /// <summary>
        /// Reads in the same order as Pack, and each read is wrapped so a failure names the field.
        /// With a 5-byte stream, AgeTimeMs and DownFramesResetAgeTime are set, then ReadByte fails
        /// and MessageUnpackException("NumSharedVlans") is thrown. The fields read earlier keep
        /// their new values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try {AgeTimeMs = reader.ReadUInt32();}
            catch (Exception) {throw new MessageUnpackException("AgeTimeMs");}
            // ReadBoolean treats any non-zero byte as true, so a stored value of 2 reads back as
            // true.
            try {DownFramesResetAgeTime = reader.ReadBoolean();}
            catch (Exception) {throw new MessageUnpackException("DownFramesResetAgeTime");}
            try {NumSharedVlans = reader.ReadByte();}
            catch (Exception) {throw new MessageUnpackException("NumSharedVlans");}
            try {AllowSimpleBridge = reader.ReadBoolean();}
            catch (Exception) {throw new MessageUnpackException("AllowSimpleBridge");}
            try {MacOverwrite = reader.ReadBoolean();}
            catch (Exception) {throw new MessageUnpackException("MacOverwrite");}
            try {DiscardUnlearned = reader.ReadBoolean();}
            catch (Exception) {throw new MessageUnpackException("DiscardUnlearned");}
            try {AllowTaggedOnSimpleBridge = reader.ReadBoolean();}
            catch (Exception) {throw new MessageUnpackException("AllowTaggedOnSimpleBridge");}
            try {Reserved0 = reader.ReadBoolean();}
            catch (Exception) {throw new MessageUnpackException("Reserved0");}
            try {Reserved1 = reader.ReadBoolean();}
            catch (Exception) {throw new MessageUnpackException("Reserved1");}
            try {Reserved2 = reader.ReadBoolean();}
            catch (Exception) {throw new MessageUnpackException("Reserved2");}
            try {Reserved3 = reader.ReadBoolean();}
            catch (Exception) {throw new MessageUnpackException("Reserved3");}
            try {Reserved4 = reader.ReadBoolean();}
            catch (Exception) {throw new MessageUnpackException("Reserved4");}
            try {Reserved5 = reader.ReadBoolean();}
            catch (Exception) {throw new MessageUnpackException("Reserved5");}
        }
        #endregion
    }
}
