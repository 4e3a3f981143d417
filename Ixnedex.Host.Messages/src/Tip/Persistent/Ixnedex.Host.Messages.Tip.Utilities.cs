/*
 * Keeps a local copy of a path endpoint ID and a list of 32-bit per-FIFO values. It refreshes them
 * from the device through GetOltIpmcBandwidthInUseRequest and raises PropertyChanged when a
 * property changes. There is only a get path, with no set. Pack and Unpack use a fixed
 * little-endian layout: a ushort ID, a ushort count, then one uint per entry.
 */
namespace Ixnedex.Host.Messages.Tip.Persistent {
    public class GetOltIpmcBandwidthInUseUtil : Ixnedex.Host.MessageFramework.PackableNotifyBase, System.ICloneable, System.IEquatable<GetOltIpmcBandwidthInUseUtil> {
        /// <summary>
        /// May be null when the parameterless constructor is used. TryGet passes it straight to
        /// TrySend.
        /// </summary>
        private OltCommunicationLib.OltCommunication olt;

        private ushort pathEndpointID;

        private Ixnedex.Host.MessageFramework.BoundedList<uint> perFifo;

        public GetOltIpmcBandwidthInUseUtil(OltCommunicationLib.OltCommunication olt) {
            this.ReInitializeOltConnection(olt);
            this.pathEndpointID = ((ushort)(0));
            // The bounds of this initial list become the fixed bounds that any replacement PerFifo
            // list must match.
            this.perFifo = new Ixnedex.Host.MessageFramework.BoundedList<uint>();
        }

        public GetOltIpmcBandwidthInUseUtil() : 
                this(null) {
        }

        /// <summary>
        /// Path Endpoint ID
        /// </summary>
        public ushort PathEndpointID {
            get {
                return this.pathEndpointID;
            }
            set {
                // The value type needs no null check; assigning the current value returns without
                // raising PropertyChanged.
                if ((value == this.PathEndpointID)) {
                    return;
                }
                this.pathEndpointID = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PathEndpointID"));
            }
        }

        /// <summary>
        /// Number of elements in Per Fifo
        /// </summary>
        public ushort PerFifoCount {
            get {
                // The cast keeps only the low 16 bits. A list of 70000 entries would report 4464,
                // while Pack would still write all 70000 values.
                return ((ushort)(this.PerFifo.Count));
            }
        }

        /// <summary>
        /// Bandwidth FIFO allocation (BW)
        /// </summary>
        public Ixnedex.Host.MessageFramework.BoundedList<uint> PerFifo {
            get {
                return this.perFifo;
            }
            set {
                if ((value == this.PerFifo)) {
                    return;
                }
                if ((value == null)) {
                    throw new System.ArgumentNullException();
                }
                // A replacement list must match the current MinimumEntries and MaximumEntries, or
                // it is rejected with ArgumentException.
                if (((value.MinimumEntries != this.perFifo.MinimumEntries) 
                            || (value.MaximumEntries != this.perFifo.MaximumEntries))) {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.perFifo = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PerFifo"));
            }
        }

        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt) {
            this.olt = olt;
        }

        public void Get() {
            this.TryGet().ThrowErrorExceptions();
        }

        public GetOltIpmcBandwidthInUseRequest.SendResult TryGet() {
            GetOltIpmcBandwidthInUseRequest request = new GetOltIpmcBandwidthInUseRequest();
            // Only the endpoint ID is sent. On success, the reply's ID and its PerFifo list object
            // are adopted by reference.
            request.PathEndpointID = this.PathEndpointID;
            GetOltIpmcBandwidthInUseRequest.SendResult result = request.TrySend(this.olt);
            if (result.IsSuccess) {
                this.PathEndpointID = result.Response.PathEndpointID;
                this.PerFifo = result.Response.PerFifo;
            }
            return result;
        }

        public GetOltIpmcBandwidthInUseUtil Clone() {
            // The clone shares the connection, and the list is copied through BoundedList.Clone.
            GetOltIpmcBandwidthInUseUtil ret = new GetOltIpmcBandwidthInUseUtil(this.olt);
            ret.PathEndpointID = this.PathEndpointID;
            ret.PerFifo = this.PerFifo.Clone();
            return ret;
        }

        object System.ICloneable.Clone() {
            return this.Clone();
        }

        public bool Equals(GetOltIpmcBandwidthInUseUtil other) {
            if ((other == null)) {
                return false;
            }
            // The connection is ignored; the ID is compared by value and the list entry by entry.
            return (this.PathEndpointID.Equals(other.PathEndpointID) 
                        && this.PerFifo.EntriesEqual(other.PerFifo));
        }

        public override void Pack(System.IO.BinaryWriter writer) {
            // For example, ID 7 with values 100 and 200 packs as 2 bytes of ID, 2 bytes of count
            // 2, and 4 bytes per value: 12 bytes in all.
            writer.Write(this.PathEndpointID);
            writer.Write(this.PerFifoCount);
            for (int i = 0; (i < this.PerFifo.Count); i = (i + 1)) {
                writer.Write(this.PerFifo[i]);
            }
        }

        public override void Unpack(System.IO.BinaryReader reader) {
            // Any read error is rethrown as a MessageUnpackException named after the field being
            // read. The ID goes through its setter, so PropertyChanged can fire.
            try {
                this.PathEndpointID = reader.ReadUInt16();
            }
            catch (System.Exception ) {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("PathEndpointID");
            }
            ushort perFifoCount = 0;
            try {
                perFifoCount = reader.ReadUInt16();
            }
            catch (System.Exception ) {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("PerFifoCount");
            }
            try {
                // The list is cleared in place to keep its bounds. A failure partway through
                // leaves only the values read so far.
                this.PerFifo.Clear();
                while ((this.PerFifo.Count < perFifoCount)) {
                    uint PerFifo_item = reader.ReadUInt32();
                    this.PerFifo.Add(PerFifo_item);
                }
            }
            catch (System.Exception ) {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("PerFifo");
            }
        }
    }
}
