using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Ixnedex.Host.MessageCodeGenerator", "")]
    public class TelbezoOnuCapabilitiesParams :
        PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<TelbezoOnuCapabilitiesParams>
    {
        private TelbezoOnuServicesSupported services;
        private byte numGePorts;
        private UInt64 gePortMap;
        private byte numFePorts;
        private UInt64 fePortMap;
        private byte numPotsPorts;
        private byte numE1Ports;
        private byte numUpstreamQueues;
        private byte numQueuesPerPortUpMax;
        private byte numDownstreamQueues;
        private byte numQueuesPerPortDnMax;
        private bool batteryBackup;

        public TelbezoOnuCapabilitiesParams()
        {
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

        public TelbezoOnuCapabilitiesParams(
            TelbezoOnuServicesSupported services,
            byte numGePorts,
            UInt64 gePortMap,
            byte numFePorts,
            UInt64 fePortMap,
            byte numPotsPorts,
            byte numE1Ports,
            byte numUpstreamQueues,
            byte numQueuesPerPortUpMax,
            byte numDownstreamQueues,
            byte numQueuesPerPortDnMax,
            bool batteryBackup)
            :
            this()
        {
            Services = services;
            NumGePorts = numGePorts;
            GePortMap = gePortMap;
            NumFePorts = numFePorts;
            FePortMap = fePortMap;
            NumPotsPorts = numPotsPorts;
            NumE1Ports = numE1Ports;
            NumUpstreamQueues = numUpstreamQueues;
            NumQueuesPerPortUpMax = numQueuesPerPortUpMax;
            NumDownstreamQueues = numDownstreamQueues;
            NumQueuesPerPortDnMax = numQueuesPerPortDnMax;
            BatteryBackup = batteryBackup;
        }

        public TelbezoOnuServicesSupported Services
        {
            get
            {
                return services;
            }
            set
            {
                if (value == Services)
                {
                    return;
                }

                services = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Services"));
            }
        }

        public byte NumGePorts
        {
            get
            {
                return numGePorts;
            }
            set
            {
                if (value == NumGePorts)
                {
                    return;
                }

                numGePorts = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumGePorts"));
            }
        }

        public UInt64 GePortMap
        {
            get
            {
                return gePortMap;
            }
            set
            {
                if (value == GePortMap)
                {
                    return;
                }

                gePortMap = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("GePortMap"));
            }
        }

        public byte NumFePorts
        {
            get
            {
                return numFePorts;
            }
            set
            {
                if (value == NumFePorts)
                {
                    return;
                }

                numFePorts = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumFePorts"));
            }
        }

        public UInt64 FePortMap
        {
            get
            {
                return fePortMap;
            }
            set
            {
                if (value == FePortMap)
                {
                    return;
                }

                fePortMap = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FePortMap"));
            }
        }

        public byte NumPotsPorts
        {
            get
            {
                return numPotsPorts;
            }
            set
            {
                if (value == NumPotsPorts)
                {
                    return;
                }

                numPotsPorts = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumPotsPorts"));
            }
        }

        public byte NumE1Ports
        {
            get
            {
                return numE1Ports;
            }
            set
            {
                if (value == NumE1Ports)
                {
                    return;
                }

                numE1Ports = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumE1Ports"));
            }
        }

        public byte NumUpstreamQueues
        {
            get
            {
                return numUpstreamQueues;
            }
            set
            {
                if (value == NumUpstreamQueues)
                {
                    return;
                }

                numUpstreamQueues = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumUpstreamQueues"));
            }
        }

        public byte NumQueuesPerPortUpMax
        {
            get
            {
                return numQueuesPerPortUpMax;
            }
            set
            {
                if (value == NumQueuesPerPortUpMax)
                {
                    return;
                }

                numQueuesPerPortUpMax = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumQueuesPerPortUpMax"));
            }
        }

        public byte NumDownstreamQueues
        {
            get
            {
                return numDownstreamQueues;
            }
            set
            {
                if (value == NumDownstreamQueues)
                {
                    return;
                }

                numDownstreamQueues = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumDownstreamQueues"));
            }
        }

        public byte NumQueuesPerPortDnMax
        {
            get
            {
                return numQueuesPerPortDnMax;
            }
            set
            {
                if (value == NumQueuesPerPortDnMax)
                {
                    return;
                }

                numQueuesPerPortDnMax = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumQueuesPerPortDnMax"));
            }
        }

        public bool BatteryBackup
        {
            get
            {
                return batteryBackup;
            }
            set
            {
                if (value == BatteryBackup)
                {
                    return;
                }

                batteryBackup = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BatteryBackup"));
            }
        }

        #region IEquatable<TelbezoOnuCapabilitiesParams> Members

        public bool Equals(TelbezoOnuCapabilitiesParams other)
        {
            if ((object)other == null)
                return false;

            if (Services.Equals(other.Services) &&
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
                BatteryBackup.Equals(other.BatteryBackup))
            {
                return true;
            }

            return false;
        }

        #endregion

        #region Methods

        #region IBytePackable Members

        public override void Pack(System.IO.BinaryWriter writer)
        {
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

        #endregion

        public TelbezoOnuCapabilitiesParams Clone()
        {
            TelbezoOnuCapabilitiesParams result = new TelbezoOnuCapabilitiesParams();
            result.Services = Services;
            result.NumGePorts = NumGePorts;
            result.GePortMap = GePortMap;
            result.NumFePorts = NumFePorts;
            result.FePortMap = FePortMap;
            result.NumPotsPorts = NumPotsPorts;
            result.NumE1Ports = NumE1Ports;
            result.NumUpstreamQueues = NumUpstreamQueues;
            result.NumQueuesPerPortUpMax = NumQueuesPerPortUpMax;
            result.NumDownstreamQueues = NumDownstreamQueues;
            result.NumQueuesPerPortDnMax = NumQueuesPerPortDnMax;
            result.BatteryBackup = BatteryBackup;
            return (result);
        }

        public int GetByteLength()
        {
            int length = 0;

            length++;
            length++;
            length += 8;
            length++;
            length += 8;
            length++;
            length++;
            length++;
            length++;
            length++;
            length++;
            length++;

            return (length);
        }
        #region IPackable Members

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                Services = (TelbezoOnuServicesSupported)reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Services");
            }
            
            try
            {
                NumGePorts = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("NumGePorts");
            }
            
            try
            {
                GePortMap = reader.ReadUInt64();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("GePortMap");
            }
            
            try
            {
                NumFePorts = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("NumFePorts");
            }
            
            try
            {
                FePortMap = reader.ReadUInt64();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("FePortMap");
            }
            
            try
            {
                NumPotsPorts = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("NumPotsPorts");
            }
            
            try
            {
                NumE1Ports = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("NumE1Ports");
            }
            
            try
            {
                NumUpstreamQueues = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("NumUpstreamQueues");
            }
            
            try
            {
                NumQueuesPerPortUpMax = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("NumQueuesPerPortUpMax");
            }
            
            try
            {
                NumDownstreamQueues = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("NumDownstreamQueues");
            }
            
            try
            {
                NumQueuesPerPortDnMax = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("NumQueuesPerPortDnMax");
            }
            
            try
            {
                BatteryBackup = reader.ReadBoolean();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("BatteryBackup");
            }
        }

        #endregion

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
