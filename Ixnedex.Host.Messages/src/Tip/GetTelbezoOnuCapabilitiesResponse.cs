/*
 * Holds the 0xE8 reply that describes an ONU's capabilities: its MAC address, service flags, port
 * counts and port bitmaps, queue counts and battery backup support. Every field sits behind a
 * property that raises PropertyChanged only when the value actually changes. Pack writes the
 * fields in a fixed order, and Unpack reads them back in that same order through the setters.
 * GetByteLength counts 32 bytes for this layout, so Pack, Unpack, GetByteLength, Equals and Clone
 * must all change together whenever a field is added or reordered.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;


using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    
    public class GetTelbezoOnuCapabilitiesResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetTelbezoOnuCapabilitiesResponse>
    {
        
        /// <summary>
        /// The ID field. After a successful send, the request's SendResult compares it with the
        /// request's TargetOnu.
        /// </summary>
        private MacAddress targetOnu;
        
        private TelbezoOnuServicesSupported services;
        
        private Byte numGEPorts;
        
        private UInt64 gEPortMap;
        
        private Byte numFEPorts;
        
        private UInt64 fEPortMap;
        
        private Byte numPotsPorts;
        
        private Byte numE1Ports;
        
        private Byte numUpstreamQueues;
        
        private Byte numQueuesPerPortUpMax;
        
        private Byte numDownstreamQueues;
        
        private Byte numQueuesPerPortDnMax;
        
        private Boolean batteryBackup;
        /// <summary>
        /// The defaults are an empty address, no services, zero counts and maps, and no battery
        /// backup; each send passes a new instance built this way.
        /// </summary>
        public GetTelbezoOnuCapabilitiesResponse()
            : base()
        {
            
            // Never null afterwards, because the setter rejects null and Unpack fills this object
            // in place.
            targetOnu = new MacAddress();
            
            services = TelbezoOnuServicesSupported.None;
            
            numGEPorts = 0x00;
            
            gEPortMap = 0x00;
            
            numFEPorts = 0x00;
            
            fEPortMap = 0x00;
            
            numPotsPorts = 0x00;
            
            numE1Ports = 0x00;
            
            numUpstreamQueues = 0x00;
            
            numQueuesPerPortUpMax = 0x00;
            
            numDownstreamQueues = 0x00;
            
            numQueuesPerPortDnMax = 0x00;
            
            batteryBackup = false;
        }
        
        public MacAddress TargetOnu
        {
            get
            {
                return targetOnu;
            }
            set
            {
                // An equal value returns before the null check, so an unchanged assignment raises
                // no event.
                if (value == this.TargetOnu)
                    return;
                if (value == null)
                    throw new ArgumentNullException();

                targetOnu = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetOnu"));
            }
        }
        public TelbezoOnuServicesSupported Services
        {
            get
            {
                return services;
            }
            set
            {
                // Equal enum values return early; any other value, defined or not, is stored and
                // announced.
                if (value == this.Services)
                    return;

                services = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Services"));
            }
        }
        /// <summary>
        /// Number of gigabit ethernet ports
        /// </summary>
        public Byte NumGEPorts
        {
            get
            {
                return numGEPorts;
            }
            set
            {
                if (value == this.NumGEPorts)
                    return;

                numGEPorts = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumGEPorts"));
            }
        }
        /// <summary>
        /// Bitmap of ports that are gigabit ethernet
        /// </summary>
        public UInt64 GEPortMap
        {
            get
            {
                return gEPortMap;
            }
            set
            {
                // The whole 64-bit value must match for the early return; a change to any single
                // bit raises PropertyChanged.
                if (value == this.GEPortMap)
                    return;

                gEPortMap = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("GEPortMap"));
            }
        }
        /// <summary>
        /// Number of Fast Ethernet Ports
        /// </summary>
        public Byte NumFEPorts
        {
            get
            {
                return numFEPorts;
            }
            set
            {
                if (value == this.NumFEPorts)
                    return;

                numFEPorts = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumFEPorts"));
            }
        }
        /// <summary>
        /// Bitmap of ports that are fast ethernet ports
        /// </summary>
        public UInt64 FEPortMap
        {
            get
            {
                return fEPortMap;
            }
            set
            {
                if (value == this.FEPortMap)
                    return;

                fEPortMap = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FEPortMap"));
            }
        }
        /// <summary>
        /// Number of plain-old-telephone-service ports
        /// </summary>
        public Byte NumPotsPorts
        {
            get
            {
                return numPotsPorts;
            }
            set
            {
                if (value == this.NumPotsPorts)
                    return;

                numPotsPorts = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumPotsPorts"));
            }
        }
        /// <summary>
        /// Number of E1 (TDM) Ports
        /// </summary>
        public Byte NumE1Ports
        {
            get
            {
                return numE1Ports;
            }
            set
            {
                if (value == this.NumE1Ports)
                    return;

                numE1Ports = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumE1Ports"));
            }
        }
        /// <summary>
        /// Number of upstream queues
        /// </summary>
        public Byte NumUpstreamQueues
        {
            get
            {
                return numUpstreamQueues;
            }
            set
            {
                if (value == this.NumUpstreamQueues)
                    return;

                numUpstreamQueues = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumUpstreamQueues"));
            }
        }
        /// <summary>
        /// Max number of queues per port upstream
        /// </summary>
        public Byte NumQueuesPerPortUpMax
        {
            get
            {
                return numQueuesPerPortUpMax;
            }
            set
            {
                if (value == this.NumQueuesPerPortUpMax)
                    return;

                numQueuesPerPortUpMax = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumQueuesPerPortUpMax"));
            }
        }
        /// <summary>
        /// Number of downstreawm queues
        /// </summary>
        public Byte NumDownstreamQueues
        {
            get
            {
                return numDownstreamQueues;
            }
            set
            {
                if (value == this.NumDownstreamQueues)
                    return;

                numDownstreamQueues = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumDownstreamQueues"));
            }
        }
        /// <summary>
        /// Max number of queues per port downstream
        /// </summary>
        public Byte NumQueuesPerPortDnMax
        {
            get
            {
                return numQueuesPerPortDnMax;
            }
            set
            {
                if (value == this.NumQueuesPerPortDnMax)
                    return;

                numQueuesPerPortDnMax = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumQueuesPerPortDnMax"));
            }
        }
        /// <summary>
        /// Supports battery backup?
        /// </summary>
        public Boolean BatteryBackup
        {
            get
            {
                return batteryBackup;
            }
            set
            {
                if (value == this.BatteryBackup)
                    return;

                batteryBackup = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BatteryBackup"));
            }
        }
        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            // Must match the request's ID and the descriptor's 0xE8.
            get { return 0x00E8; }
        }

        #endregion

        #region IEquatable<GetTelbezoOnuCapabilitiesResponse> Members

        public bool Equals(GetTelbezoOnuCapabilitiesResponse other)
        {
            // The cast to object makes this a reference null check that bypasses any overloaded ==
            // operator.
            if ((object)other == null)
            {
                return false;
            }

            // Compares every field in declaration order and stops at the first difference.
            // TargetOnu uses MacAddress.Equals, and the remaining fields compare by value.
            return  TargetOnu.Equals(other.TargetOnu) && 
                    Services.Equals(other.Services) && 
                    NumGEPorts.Equals(other.NumGEPorts) && 
                    GEPortMap.Equals(other.GEPortMap) && 
                    NumFEPorts.Equals(other.NumFEPorts) && 
                    FEPortMap.Equals(other.FEPortMap) && 
                    NumPotsPorts.Equals(other.NumPotsPorts) && 
                    NumE1Ports.Equals(other.NumE1Ports) && 
                    NumUpstreamQueues.Equals(other.NumUpstreamQueues) && 
                    NumQueuesPerPortUpMax.Equals(other.NumQueuesPerPortUpMax) && 
                    NumDownstreamQueues.Equals(other.NumDownstreamQueues) && 
                    NumQueuesPerPortDnMax.Equals(other.NumQueuesPerPortDnMax) && 
                    BatteryBackup.Equals(other.BatteryBackup);
        }

        #endregion

        #region IPackable Members

        public override void Pack(BinaryWriter writer)
        {
            TargetOnu.Pack(writer);
            // Services is cast to Byte, so it takes one byte on the wire and only its low eight
            // bits are written.
            writer.Write((Byte)Services);
            writer.Write(NumGEPorts);
            // BinaryWriter writes a ulong as eight little-endian bytes.
            writer.Write(GEPortMap);
            writer.Write(NumFEPorts);
            writer.Write(FEPortMap);
            writer.Write(NumPotsPorts);
            writer.Write(NumE1Ports);
            writer.Write(NumUpstreamQueues);
            writer.Write(NumQueuesPerPortUpMax);
            writer.Write(NumDownstreamQueues);
            writer.Write(NumQueuesPerPortDnMax);
            // BinaryWriter writes a bool as one byte: 1 for true, 0 for false.
            writer.Write(BatteryBackup);
        }

        #endregion

        #region IUnpackable Members

        /// <summary>
        /// The fields are read in exactly the order Pack writes them. If a read fails partway, the
        /// fields read before it keep their new values and the later ones keep their old values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // TargetOnu is filled in place, so no setter or notification runs for it. Each failure
            // is rethrown as a MessageUnpackException that names the field, and the original
            // exception is dropped.
            try { TargetOnu.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("TargetOnu"); }
            // The byte is cast back to the enum with no check that it is a defined value.
            try { Services = (TelbezoOnuServicesSupported)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Services"); }
            try { NumGEPorts = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("NumGEPorts"); }
            // Reads eight bytes as a little-endian ulong, mirroring Pack.
            try { GEPortMap = reader.ReadUInt64(); }
            catch (Exception) { throw new MessageUnpackException("GEPortMap"); }
            try { NumFEPorts = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("NumFEPorts"); }
            try { FEPortMap = reader.ReadUInt64(); }
            catch (Exception) { throw new MessageUnpackException("FEPortMap"); }
            try { NumPotsPorts = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("NumPotsPorts"); }
            try { NumE1Ports = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("NumE1Ports"); }
            try { NumUpstreamQueues = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("NumUpstreamQueues"); }
            try { NumQueuesPerPortUpMax = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("NumQueuesPerPortUpMax"); }
            try { NumDownstreamQueues = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("NumDownstreamQueues"); }
            try { NumQueuesPerPortDnMax = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("NumQueuesPerPortDnMax"); }
            // ReadBoolean treats any nonzero byte as true, so a packed 2 unpacks as true and
            // repacks as 1.
            try { BatteryBackup = reader.ReadBoolean(); }
            catch (Exception) { throw new MessageUnpackException("BatteryBackup"); }
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Determines the length, in bytes, of this message when written to a stream (As if by Pack)
        /// </summary>
        /// <returns>the byte length</returns>
        public virtual Int32 GetByteLength()
        {
            // Worked total: 6 for TargetOnu, 1 for Services, 1 + 8 for the GE count and map, 1 + 8
            // for the FE count and map, 6 single bytes for the POTS, E1 and four queue fields, and
            // 1 for BatteryBackup: 6+1+9+9+6+1 = 32.
            Int32 length = 0;
            length += 6;
            length += 1;
            length += 1;
            // GEPortMap takes eight bytes, matching Pack's ulong write.
            length += 8;
            length += 1;
            // FEPortMap takes eight bytes.
            length += 8;
            length += 1;
            length += 1;
            length += 1;
            length += 1;
            length += 1;
            length += 1;
            // BatteryBackup takes one byte, the last in the layout.
            length += 1;
            return length;
        }

        #endregion

        #region ICloneable Members

        public GetTelbezoOnuCapabilitiesResponse Clone()
        {
            GetTelbezoOnuCapabilitiesResponse result = new GetTelbezoOnuCapabilitiesResponse();
            // Uses MacAddress.Clone instead of assigning the same reference.
            result.TargetOnu = TargetOnu.Clone();
            // The remaining fields are value types (an enum, bytes, ulongs and a bool), so
            // assigning them copies their values.
            result.Services = Services;
            result.NumGEPorts = NumGEPorts;
            result.GEPortMap = GEPortMap;
            result.NumFEPorts = NumFEPorts;
            result.FEPortMap = FEPortMap;
            result.NumPotsPorts = NumPotsPorts;
            result.NumE1Ports = NumE1Ports;
            result.NumUpstreamQueues = NumUpstreamQueues;
            result.NumQueuesPerPortUpMax = NumQueuesPerPortUpMax;
            result.NumDownstreamQueues = NumDownstreamQueues;
            result.NumQueuesPerPortDnMax = NumQueuesPerPortDnMax;
            result.BatteryBackup = BatteryBackup;
            return result;
        }

        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
    }
}
