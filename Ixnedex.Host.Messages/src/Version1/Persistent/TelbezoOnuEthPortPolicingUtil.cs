/*
 * Keeps a local copy of the Ethernet port policing settings for one ONU port and moves them to and
 * from the OLT. TargetPort picks the port, and PolicingEnabled plus three lists bounded to 3
 * entries (Cir, PoliceBucket, ExtraBucket) hold the settings. TryGet sends a get request and, on
 * success, overwrites every property from the response. TrySet sends every property and reads back
 * only TargetPort. Get and Set pass the last connection given, which is null after the
 * parameterless constructor, straight to TrySend. Pack and Unpack serialise the same fields in a
 * fixed order and do not use the connection.
 */
using System;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    [Category(Categories.None)]
    public class TelbezoOnuEthPortPolicingUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoOnuEthPortPolicingUtil>
    {
        /// <summary>
        /// Left out of equality, packing and property notifications; Clone hands the same
        /// connection object to the copy.
        /// </summary>
        private OltCommunication olt;
        private TelbezoOnuPortLabel targetPort;
        private bool policingEnabled;
        private BoundedList<byte> cir;
        private BoundedList<byte> policeBucket;
        private BoundedList<byte> extraBucket;

        /// <summary>
        /// Each list is bounded to exactly 3 entries, and the list setters accept only lists with
        /// those same bounds.
        /// </summary>
        public TelbezoOnuEthPortPolicingUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            targetPort = new TelbezoOnuPortLabel();
            policingEnabled = false;
            cir = new BoundedList<byte>(3, 3);
            policeBucket = new BoundedList<byte>(3, 3);
            extraBucket = new BoundedList<byte>(3, 3);
        }

        public TelbezoOnuEthPortPolicingUtil()
            : this(null)
        {
        }

        [ElementClassification(ElementClassification.HandlingMode.NotHandled)]
        public TelbezoOnuPortLabel TargetPort
        {
            get { return targetPort; }
            set
            {
                // Passing the same instance returns without notification; null throws, so
                // TargetPort is never null after construction.
                if (ReferenceEquals(value, TargetPort)) return;
                if (ReferenceEquals(value, null)) throw new ArgumentNullException();
                targetPort = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
            }
        }

        /// <summary>
        /// ENABLED if policing is enabled on port. 
        /// Disabled otherwise.
        /// </summary>
        [ElementClassification(ElementClassification.HandlingMode.Normal)]
        public bool PolicingEnabled
        {
            get { return policingEnabled; }
            set
            {
                if (value == PolicingEnabled) return;
                policingEnabled = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PolicingEnabled"));
            }
        }

        [ElementClassification(ElementClassification.HandlingMode.Byte3s)]
        public BoundedList<byte> Cir
        {
            get { return cir; }
            set
            {
                if (ReferenceEquals(value, Cir)) return;
                if (ReferenceEquals(value, null)) throw new ArgumentNullException();
                // The same guard is used in all three list setters: a list with other bounds, such
                // as one bounded 0 to 4, throws ArgumentException and is not stored.
                if (value.MinimumEntries != cir.MinimumEntries || value.MaximumEntries != cir.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                cir = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Cir"));
            }
        }

        /// <summary>
        /// PB size in bits. Eg a 1 Mbit PB
        /// is represented as 0x0F 0x42 0x40
        /// </summary>
        [ElementClassification(ElementClassification.HandlingMode.Byte3s)]
        public BoundedList<byte> PoliceBucket
        {
            get { return policeBucket; }
            set
            {
                if (ReferenceEquals(value, PoliceBucket)) return;
                if (ReferenceEquals(value, null)) throw new ArgumentNullException();
                if (value.MinimumEntries != policeBucket.MinimumEntries || value.MaximumEntries != policeBucket.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                policeBucket = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PoliceBucket"));
            }
        }

        /// <summary>
        /// Extra Bucket size in bits
        /// </summary>
        [ElementClassification(ElementClassification.HandlingMode.Byte3s)]
        public BoundedList<byte> ExtraBucket
        {
            get { return extraBucket; }
            set
            {
                if (ReferenceEquals(value, ExtraBucket)) return;
                if (ReferenceEquals(value, null)) throw new ArgumentNullException();
                if (value.MinimumEntries != extraBucket.MinimumEntries || value.MaximumEntries != extraBucket.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                extraBucket = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ExtraBucket"));
            }
        }

        /// <summary>
        /// Only swaps the connection used by later Get and Set calls; the cached settings stay as
        /// they are.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            // Calls TryGet but hands the result to ThrowErrorExceptions instead of returning it.
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Only TargetPort goes into the request. On success each property is replaced through its
        /// setter: PropertyChanged fires for changed values, response lists with bounds other than
        /// 3 and 3 throw ArgumentException, and afterwards this object holds the response's own
        /// port and list objects, not copies. On failure nothing changes.
        /// </summary>
        public GetTelbezoOnuEthPortPolicingRequest.SendResult TryGet()
        {
            var request = new GetTelbezoOnuEthPortPolicingRequest();
            request.TargetPort = TargetPort;

            GetTelbezoOnuEthPortPolicingRequest.SendResult response = request.TrySend(olt);
            if (response.IsSuccess)
            {
                TargetPort = response.Response.TargetPort;
                PolicingEnabled = response.Response.PolicingEnabled;
                Cir = response.Response.Cir;
                PoliceBucket = response.Response.PoliceBucket;
                ExtraBucket = response.Response.ExtraBucket;
            }
            return response;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// The request is given this object's own port and list instances. On success only
        /// TargetPort is read back, so the other properties keep the values that were sent.
        /// </summary>
        public SetTelbezoOnuEthPortPolicingRequest.SendResult TrySet()
        {
            var request = new SetTelbezoOnuEthPortPolicingRequest();
            request.TargetPort = TargetPort;
            request.PolicingEnabled = PolicingEnabled;
            request.Cir = Cir;
            request.PoliceBucket = PoliceBucket;
            request.ExtraBucket = ExtraBucket;

            SetTelbezoOnuEthPortPolicingRequest.SendResult response = request.TrySend(olt);
            if (response.IsSuccess)
            {
                TargetPort = response.Response.TargetPort;
            }
            return response;
        }

        #region Clone
        /// <summary>
        /// The copy shares the connection but gets cloned port and lists; each list's Clone must
        /// keep the 3-and-3 bounds or the setters throw.
        /// </summary>
        public TelbezoOnuEthPortPolicingUtil Clone()
        {
            var clone = new TelbezoOnuEthPortPolicingUtil(olt);
            clone.TargetPort = TargetPort.Clone();
            clone.PolicingEnabled = PolicingEnabled;
            clone.Cir = Cir.Clone();
            clone.PoliceBucket = PoliceBucket.Clone();
            clone.ExtraBucket = ExtraBucket.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        /// <summary>
        /// Compares the port, the flag and the entries of the three lists; the connection is
        /// ignored, and null gives false.
        /// </summary>
        public bool Equals(TelbezoOnuEthPortPolicingUtil other)
        {
            if (ReferenceEquals(other, null)) return false;

            if (TargetPort.Equals(other.TargetPort) &&
                PolicingEnabled.Equals(other.PolicingEnabled) &&
                Cir.EntriesEqual(other.Cir) &&
                PoliceBucket.EntriesEqual(other.PoliceBucket) &&
                ExtraBucket.EntriesEqual(other.ExtraBucket))
            {
                return true;
            }

            return false;
        }

        #region Pack and Unpack
        /// <summary>
        /// The port comes first, then one byte for the flag, then each list's bytes in order; with
        /// 3 entries per list this is 10 bytes after the port.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            TargetPort.Pack(writer);
            writer.Write(PolicingEnabled);
            for (int i = 0; i < Cir.Count; i++) writer.Write(Cir[i]);
            for (int i = 0; i < PoliceBucket.Count; i++) writer.Write(PoliceBucket[i]);
            for (int i = 0; i < ExtraBucket.Count; i++) writer.Write(ExtraBucket[i]);
        }

        /// <summary>
        /// Reads in Pack's order. The lists are overwritten in place up to their current Count and
        /// are not resized. A read failure is rethrown as a MessageUnpackException naming the
        /// field, and a TargetPort failure keeps its inner path.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                TargetPort.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("TargetPort", e.FailurePath);
            }
            try
            {
                // ReadBoolean takes any nonzero byte as true; the setter raises PropertyChanged
                // only when the value changes.
                PolicingEnabled = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PolicingEnabled");
            }
            try
            {
                for (int i = 0; i < Cir.Count; i++) Cir[i] = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Cir");
            }
            try
            {
                for (int i = 0; i < PoliceBucket.Count; i++) PoliceBucket[i] = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PoliceBucket");
            }
            try
            {
                for (int i = 0; i < ExtraBucket.Count; i++) ExtraBucket[i] = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ExtraBucket");
            }
        }
        #endregion
    }
}
