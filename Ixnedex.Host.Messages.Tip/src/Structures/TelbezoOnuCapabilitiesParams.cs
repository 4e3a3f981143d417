using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures {
    /// <summary>
    /// Specifies a list of capabilities common to EPON ONU's.
    /// </summary>
    public sealed class TelbezoOnuCapabilitiesParams : PackableBase, ICustomType, IEquatable<TelbezoOnuCapabilitiesParams> {
        /// <summary>
        /// All fields default to zero or false in the constructor and map one to one onto the
        /// packed layout below.
        /// </summary>
        private TelbezoOnuServicesSupported services;
        private byte numGePorts;
        private ulong gePortMap;
        private byte numFePorts;
        private ulong fePortMap;
        private byte numPotsPorts;
        private byte numE1Ports;
        private byte numUpstreamQueues;
        private byte numQueuesPerPortUpMax;
        private byte numDownstreamQueues;
        private byte numQueuesPerPortDnMax;
        private bool batteryBackup;

        /// <summary>
        /// Initializes a new instance of the TelbezoOnuCapabilitiesParams class.
        /// </summary>
        public TelbezoOnuCapabilitiesParams() {
            services = TelbezoOnuServicesSupported.None;
            numGePorts = 0;
            gePortMap = 0;
            numFePorts = 0;
            fePortMap = 0;
            numPotsPorts = 0;
            numE1Ports = 0;
            numUpstreamQueues = 0;
            numQueuesPerPortUpMax = 0;
            numDownstreamQueues = 0;
            numQueuesPerPortDnMax = 0;
            batteryBackup = false;
        }

        /* Public Properties */

        /// <summary>
        /// Supported services.
        /// </summary>
        public TelbezoOnuServicesSupported Services {
            get { return services; }
            set { services = value; }
        }

        /// <summary>
        /// Number of Ethernet ports.
        /// </summary>
        public byte NumGePorts {
            get { return numGePorts; }
            set { numGePorts = value; }
        }

        /// <summary>
        /// Bitmap. Starting with the least significant bit, i-th bit
        /// is set to 1 when there is port with index i.
        /// </summary>
        public ulong GePortMap {
            get { return gePortMap; }
            set { gePortMap = value; }
        }

        /// <summary>
        /// Number of Fastethernet ports.
        /// </summary>
        public byte NumFePorts {
            get { return numFePorts; }
            set { numFePorts = value; }
        }

        /// <summary>
        /// Bitmap. Starting with the least significant bit, i-th bit
        /// is set to 1 when there is port with index i.
        /// </summary>
        public ulong FePortMap {
            get { return fePortMap; }
            set { fePortMap = value; }
        }

        /// <summary>
        /// Number of pots ports.
        /// </summary>
        public byte NumPotsPorts {
            get { return numPotsPorts; }
            set { numPotsPorts = value; }
        }

        /// <summary>
        /// Number of TDM E1 ports.
        /// </summary>
        public byte NumE1Ports {
            get { return numE1Ports; }
            set { numE1Ports = value; }
        }

        /// <summary>
        /// Number of upstream queues (TCONTs)
        /// </summary>
        public byte NumUpstreamQueues {
            get { return numUpstreamQueues; }
            set { numUpstreamQueues = value; }
        }

        /// <summary>
        /// Number of queues per port in upstream direction (TCONTs).
        /// </summary>
        public byte NumQueuesPerPortUpMax {
            get { return numQueuesPerPortUpMax; }
            set { numQueuesPerPortUpMax = value; }
        }
        /// <summary>
        /// Number of queues in downstream (EPON LLIDs).
        /// </summary>
        public byte NumDownstreamQueues {
            get { return numDownstreamQueues; }
            set { numDownstreamQueues = value; }
        }
        /// <summary>
        /// Number of queues per port in downstream direction.
        /// </summary>
        public byte NumQueuesPerPortDnMax {
            get { return numQueuesPerPortDnMax; }
            set { numQueuesPerPortDnMax = value; }
        }

        /// <summary>
        /// True if backup battery from ONU or AC network is used
        /// for communications, otherwise its backup by the ONU custommer
        /// and false is advertised.
        /// </summary>
        public bool BatteryBackup {
            get { return batteryBackup; }
            set { batteryBackup = value; }
        }

        /* IEquatable<TelbezoOnuCapabilitiesParams> Methods */

        public bool Equals(TelbezoOnuCapabilitiesParams other) {
            if(other == null) {
                return false;
            }

            return Services.Equals(other.Services) &&
                NumGePorts.Equals(other.NumGePorts) &&
                GePortMap.Equals(other.GePortMap) &&
                NumFePorts.Equals(other.NumFePorts) &&
                FePortMap.Equals(other.FePortMap) &&
                NumPotsPorts.Equals(other.NumPotsPorts) &&
                NumE1Ports.Equals(other.NumE1Ports) &&
                NumUpstreamQueues.Equals(other.NumUpstreamQueues) &&
                NumQueuesPerPortUpMax.Equals(other.NumQueuesPerPortUpMax) &&
                NumDownstreamQueues.Equals(other.NumDownstreamQueues) &&
                NumQueuesPerPortDnMax.Equals(other.NumQueuesPerPortDnMax) &&
                BatteryBackup.Equals(other.BatteryBackup);
        }

        /* Methods */

        /// <summary>
        /// Packs this instance into the specified writer.
        /// </summary>
        /// <param name="writer">The writer to write this instance into.</param>
        public override void Pack(BinaryWriter writer) {
            // The field order here must match Unpack and GetByteLength exactly. Services is
            // written as one byte. The two port maps are 8-byte integers in little-endian order,
            // as BinaryWriter writes them. BatteryBackup is written as one byte.
            writer.Write((byte)Services);
            writer.Write(NumGePorts);
            writer.Write(GePortMap);
            writer.Write(NumFePorts);
            writer.Write(FePortMap);
            writer.Write(NumPotsPorts);
            writer.Write(NumE1Ports);
            writer.Write(NumUpstreamQueues);
            writer.Write(NumQueuesPerPortUpMax);
            writer.Write(NumDownstreamQueues);
            writer.Write(NumQueuesPerPortDnMax);
            writer.Write(BatteryBackup);
        }

        /// <summary>
        /// Returns a clone of this instance.
        /// </summary>
        /// <returns>The cloned object.</returns>
        public TelbezoOnuCapabilitiesParams Clone() {
            // All fields are value types, so this copy shares no state with the source.
            var that = new TelbezoOnuCapabilitiesParams();

            that.Services = Services;
            that.NumGePorts = NumGePorts;
            that.GePortMap = GePortMap;
            that.NumFePorts = NumFePorts;
            that.FePortMap = FePortMap;
            that.NumPotsPorts = NumPotsPorts;
            that.NumE1Ports = NumE1Ports;
            that.NumUpstreamQueues = NumUpstreamQueues;
            that.NumQueuesPerPortUpMax = NumQueuesPerPortUpMax;
            that.NumDownstreamQueues = NumDownstreamQueues;
            that.NumQueuesPerPortDnMax = NumQueuesPerPortDnMax;
            that.BatteryBackup = BatteryBackup;

            return that;
        }

        /// <summary>
        /// Gets the byte length of this instance.
        /// </summary>
        /// <returns>The byte length.</returns>
        public int GetByteLength() {
            // The total is fixed at 26 bytes: 10 single bytes plus two 8-byte port maps (10 + 8 +
            // 8).
            var len = 0;
            //Services
            len += sizeof(byte);
            //NumGePorts
            len += sizeof(byte);
            //GePortMap
            len += sizeof(ulong);
            //NumFePorts
            len += sizeof(byte);
            //FePortMap
            len += sizeof(ulong);
            //NumPotsPorts
            len += sizeof(byte);
            //NumE1Ports
            len += sizeof(byte);
            //NumUpstreamQueues
            len += sizeof(byte);
            //NumQueuesPerPortUpMax
            len += sizeof(byte);
            //NumDownstreamQueues
            len += sizeof(byte);
            //NumQueuesPerPortDnMax
            len += sizeof(byte);
            //BatteryBackup
            len += sizeof(bool);
            return len;
        }

        /// <summary>
        /// Unpacks this instance from the specified reader.
        /// </summary>
        /// <param name="reader">The reader to read this instance from.</param>
        public override void Unpack(BinaryReader reader) {
            // This must read in the same order Pack writes. A short stream throws
            // EndOfStreamException partway through, leaving the earlier fields already
            // overwritten.
            Services = (TelbezoOnuServicesSupported)reader.ReadByte();
            NumGePorts = reader.ReadByte();
            GePortMap = reader.ReadUInt64();
            NumFePorts = reader.ReadByte();
            FePortMap = reader.ReadUInt64();
            NumPotsPorts = reader.ReadByte();
            NumE1Ports = reader.ReadByte();
            NumUpstreamQueues = reader.ReadByte();
            NumQueuesPerPortUpMax = reader.ReadByte();
            NumDownstreamQueues = reader.ReadByte();
            NumQueuesPerPortDnMax = reader.ReadByte();
            // ReadBoolean treats any nonzero byte as true.
            BatteryBackup = reader.ReadBoolean();
        }

        /// <summary>
        /// Returns a clone of this instance.
        /// </summary>
        /// <returns>The cloned object.</returns>
        object ICloneable.Clone() {
            // The explicit ICloneable implementation returns the typed clone boxed as object.
            return Clone();
        }
    }
}
