/*
 * Holds the twelve capability values reported for an ONU and converts them to and from a fixed
 * 26-byte binary layout in which multi-byte values are little-endian. Each property setter ignores
 * an assignment that changes nothing and otherwise raises a change notification through the base
 * class. Because the constructors, Clone, Unpack and the field descriptors all assign through
 * those setters, they notify only on real changes. Pack, GetByteLength and Unpack walk the fields
 * in one shared order, and that order is the wire format, so changing one of them without the
 * others breaks round-tripping. The descriptor classes expose each property by name, display label
 * and description, and route reads and writes through the same properties so generic framework
 * code can list and edit the structure.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Class for the TELBEZO ONU capabilities parameters
    /// </summary>
    public class TelbezoOnuCapabilitiesParams : PackableNotifyBase, ICustomType, ICloneable, IEquatable<TelbezoOnuCapabilitiesParams>
    {
        /// <summary>
        /// Packed as a single byte and placed first on the wire; the default constructor sets it to
        /// None.
        /// </summary>
        private TelbezoOnuServicesSupported services;
        /// <summary>
        /// Count only; nothing in this class checks it against the set bits of gePortMap, so a
        /// count of 2 and a count of 3 are both accepted alongside a map of 0x5.
        /// </summary>
        private byte numGePorts;
        /// <summary>
        /// Packed as eight bytes directly after numGePorts, least significant byte first, so a
        /// value of 0x3 is written as 03 00 00 00 00 00 00 00.
        /// </summary>
        private ulong gePortMap;
        private byte numFePorts;
        /// <summary>
        /// Packed as one byte between the two eight-byte maps.
        /// </summary>
        private ulong fePortMap;
        /// <summary>
        /// Packed as one byte; like the other counts it is limited to 0 through 255.
        /// </summary>
        private byte numPotsPorts;
        private byte numE1Ports;
        /// <summary>
        /// The four queue fields each occupy one byte, and no relation between a total and its
        /// per-port maximum is enforced, so a per-port maximum larger than the total is stored and
        /// packed unchanged.
        /// </summary>
        private byte numUpstreamQueues;
        private byte numQueuesPerPortUpMax;
        private byte numDownstreamQueues;
        private byte numQueuesPerPortDnMax;
        /// <summary>
        /// Written by BinaryWriter as one byte, 1 for true and 0 for false; on unpack, any non-zero
        /// byte reads back as true.
        /// </summary>
        private bool batteryBackup;

        #region Get/Set Members

        /// <summary>
        /// Gets or sets services supported by this ONU
        /// </summary>
        public TelbezoOnuServicesSupported Services
        {
            get
            {
                return services;
            }
            set
            {
                // Compares against the current value and returns early, so listeners are not told
                // about an assignment that changes nothing; every setter in this class follows the
                // same pattern.
                if (value == Services)
                {
                    return;
                }

                // The field is stored before the event is raised, so handlers that read the
                // property back see the new value.
                services = value;
                // The string must match the property name exactly, since property-change listeners
                // identify the changed property by it; a misspelling would leave them unaware of
                // the change.
                OnPropertyChanged(new PropertyChangedEventArgs("Services"));
            }
        }
        /// <summary>
        /// Gets or sets number of gigabit ethernet ports
        /// </summary>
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
                OnPropertyChanged(new PropertyChangedEventArgs("NumGePorts"));
            }
        }
        /// <summary>
        /// Gets or sets bitmap of ports that are gigabit ethernet ports
        /// </summary>
        public ulong GePortMap
        {
            get
            {
                return gePortMap;
            }
            set
            {
                // The bitmap is compared as one 64-bit value, so flipping any single bit counts as
                // a change and raises the event.
                if (value == GePortMap)
                {
                    return;
                }

                gePortMap = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GePortMap"));
            }
        }
        /// <summary>
        /// Gets or sets number of fast ethernet ports
        /// </summary>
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
                OnPropertyChanged(new PropertyChangedEventArgs("NumFePorts"));
            }
        }
        /// <summary>
        /// Gets or sets bitmap of ports that are fast ethernet ports
        /// </summary>
        public ulong FePortMap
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
                OnPropertyChanged(new PropertyChangedEventArgs("FePortMap"));
            }
        }
        /// <summary>
        /// Gets or sets number of plain-old-telephone-service ports
        /// </summary>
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
                OnPropertyChanged(new PropertyChangedEventArgs("NumPotsPorts"));
            }
        }
        /// <summary>
        /// Gets or sets number of E1 (TDM) ports
        /// </summary>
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
                OnPropertyChanged(new PropertyChangedEventArgs("NumE1Ports"));
            }
        }
        /// <summary>
        /// Gets or sets number of upstream queues
        /// </summary>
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
                OnPropertyChanged(new PropertyChangedEventArgs("NumUpstreamQueues"));
            }
        }
        /// <summary>
        /// Gets or sets max number of queues per port upstream
        /// </summary>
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
                OnPropertyChanged(new PropertyChangedEventArgs("NumQueuesPerPortUpMax"));
            }
        }
        /// <summary>
        /// Gets or sets number of downstream queues
        /// </summary>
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
                OnPropertyChanged(new PropertyChangedEventArgs("NumDownstreamQueues"));
            }
        }
        /// <summary>
        /// Gets or sets max number of queues per port downstream
        /// </summary>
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
                OnPropertyChanged(new PropertyChangedEventArgs("NumQueuesPerPortDnMax"));
            }
        }
        /// <summary>
        /// Gets or sets supports battery backup
        /// </summary>
        public bool BatteryBackup
        {
            get
            {
                return batteryBackup;
            }
            set
            {
                // Only a real flip between true and false raises the event.
                if (value == BatteryBackup)
                {
                    return;
                }

                batteryBackup = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BatteryBackup"));
            }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <remarks>Explicitly sets the values to their defaults</remarks>
        public TelbezoOnuCapabilitiesParams()
        {
            // Fields are assigned directly rather than through the setters, so no change
            // notification is raised while the object is first being built.
            services = TelbezoOnuServicesSupported.None;
            numGePorts = 0;
            gePortMap = 0UL;
            numFePorts = 0;
            fePortMap = 0UL;
            numPotsPorts = 0;
            numE1Ports = 0;
            numUpstreamQueues = 0;
            numQueuesPerPortUpMax = 0;
            numDownstreamQueues = 0;
            numQueuesPerPortDnMax = 0;
            batteryBackup = false;
        }
        /// <summary>
        /// Constructor where all parameters are initialized.  Minimum-length variables are set to their defaults.
        /// </summary>
        /// <param name="services">Services supported by this ONU</param>
        /// <param name="numGePorts">Number of gigabit ethernet ports</param>
        /// <param name="gePortMap">Bitmap of ports that are gigabit ethernet ports</param>
        /// <param name="numFePorts">Number of fast ethernet ports</param>
        /// <param name="fePortMap">Bitmap of ports that are fast ethernet ports</param>
        /// <param name="numPotsPorts">Number of plain-old-telephone-service ports</param>
        /// <param name="numE1Ports">Number of E1 (TDM) ports</param>
        /// <param name="numUpstreamQueues">Number of upstream queues</param>
        /// <param name="numQueuesPerPortUpMax">Max number of queues per port upstream</param>
        /// <param name="numDownstreamQueues">Number of downstream queues</param>
        /// <param name="numQueuesPerPortDnMax">Max number of queues per port downstream</param>
        /// <param name="batteryBackup">Supports battery backup</param>
        public TelbezoOnuCapabilitiesParams(TelbezoOnuServicesSupported services, byte numGePorts, ulong gePortMap, byte numFePorts, ulong fePortMap, byte numPotsPorts, byte numE1Ports, byte numUpstreamQueues, byte numQueuesPerPortUpMax, byte numDownstreamQueues, byte numQueuesPerPortDnMax, bool batteryBackup)
            : this()
        {
            // Runs after this() has set every field to its default, so each setter raises a
            // notification only for arguments that differ from those defaults; for example,
            // passing numGePorts 4 and numFePorts 0 notifies for NumGePorts but not for
            // NumFePorts.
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
        #endregion

        #region IEquatable<TelbezoOnuCapabilitiesParams> Members
        /// <summary>
        /// Gets whether this object equals another object
        /// </summary>
        /// <param name="other"> The other object</param>
        /// <returns> True if other is equal to this object</returns>
        public bool Equals(TelbezoOnuCapabilitiesParams other)
        {
            // A null argument is never equal, and the check keeps the comparisons below from
            // dereferencing null.
            if (other == null)
            {
                return false;
            }

            // All twelve properties must match. The && chain stops at the first difference, so two
            // instances that differ only in BatteryBackup still evaluate every other comparison
            // before returning false.
            return
                    (
                        Services.Equals(other.Services) &&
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
                        BatteryBackup.Equals(other.BatteryBackup)
                    );
        }
        #endregion
        /// <summary>
        ///  Packs the TelbezoOnuCapabilitiesParams to the binary writer object
        /// </summary>
        /// <param name="writer">The binary writer to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            // The cast writes exactly one byte for Services whatever the enum's underlying type,
            // which is the size that GetByteLength counts and Unpack reads back.
            writer.Write((byte)Services);
            writer.Write(NumGePorts);
            // BinaryWriter writes a ulong as eight bytes, least significant first; FePortMap below
            // is written the same way.
            writer.Write(GePortMap);
            writer.Write(NumFePorts);
            writer.Write(FePortMap);
            writer.Write(NumPotsPorts);
            writer.Write(NumE1Ports);
            writer.Write(NumUpstreamQueues);
            writer.Write(NumQueuesPerPortUpMax);
            writer.Write(NumDownstreamQueues);
            writer.Write(NumQueuesPerPortDnMax);
            // This is the last field, and together the writes total 26 bytes, which matches
            // GetByteLength.
            writer.Write(BatteryBackup);
        }

        /// <summary>
        /// Clone a TelbezoOnuCapabilitiesParams
        /// </summary>
        /// <returns></returns>
        public TelbezoOnuCapabilitiesParams Clone()
        {
            // Starts from a default instance and copies each property through its setter. All
            // fields are value types, so the clone shares no state with this object, and later
            // edits to either one are independent.
            TelbezoOnuCapabilitiesParams TelbezoOnuCapabilitiesParams = new TelbezoOnuCapabilitiesParams();
            TelbezoOnuCapabilitiesParams.Services = Services;
            TelbezoOnuCapabilitiesParams.NumGePorts = NumGePorts;
            TelbezoOnuCapabilitiesParams.GePortMap = GePortMap;
            TelbezoOnuCapabilitiesParams.NumFePorts = NumFePorts;
            TelbezoOnuCapabilitiesParams.FePortMap = FePortMap;
            TelbezoOnuCapabilitiesParams.NumPotsPorts = NumPotsPorts;
            TelbezoOnuCapabilitiesParams.NumE1Ports = NumE1Ports;
            TelbezoOnuCapabilitiesParams.NumUpstreamQueues = NumUpstreamQueues;
            TelbezoOnuCapabilitiesParams.NumQueuesPerPortUpMax = NumQueuesPerPortUpMax;
            TelbezoOnuCapabilitiesParams.NumDownstreamQueues = NumDownstreamQueues;
            TelbezoOnuCapabilitiesParams.NumQueuesPerPortDnMax = NumQueuesPerPortDnMax;
            TelbezoOnuCapabilitiesParams.BatteryBackup = BatteryBackup;
            return TelbezoOnuCapabilitiesParams;
        }

        /// <summary>
        /// Gets the byte length of the packed TelbezoOnuCapabilitiesParams
        /// </summary>
        /// <returns>The number of bytes when packed</returns>
        public int GetByteLength()
        {
            // Sums the wire size of each field in Pack order: 1 (Services) + 1 + 8 + 1 + 8 + 1 + 1
            // + 1 + 1 + 1 + 1 + 1 (BatteryBackup) = 26. The result is constant and does not depend
            // on the property values.
            int byteLength = 0;
            byteLength += sizeof(byte);
            byteLength += sizeof(byte);
            byteLength += sizeof(ulong);
            byteLength += sizeof(byte);
            byteLength += sizeof(ulong);
            byteLength += sizeof(byte);
            byteLength += sizeof(byte);
            byteLength += sizeof(byte);
            byteLength += sizeof(byte);
            byteLength += sizeof(byte);
            byteLength += sizeof(byte);
            // sizeof(bool) is 1 in C#, matching the single byte that BinaryWriter writes for a
            // bool.
            byteLength += sizeof(bool);
            return byteLength;
        }
        /// <summary>
        /// Unpacks telbezo onu capabilities params from the binary stream
        /// </summary>
        /// <param name="reader">The binary reader to unpack from</param>
        public override void Unpack(BinaryReader reader)
        {
            // Fields are read in the same order that Pack writes them. Each read is wrapped so
            // that any failure, such as the stream ending early, surfaces as a
            // MessageUnpackException naming the field that could not be read.
            try
            {
                // Any byte is cast into the enum without a range check, so values the enum does
                // not define are stored as they are.
                Services = (TelbezoOnuServicesSupported)reader.ReadByte();
            }
            catch (Exception)
            {
                // The caught exception is not passed on, so only the field name reaches the
                // caller.
                throw new MessageUnpackException("Services");
            }
            try
            {
                // Assigning through the property means that unpacking into an existing instance
                // raises a change notification for each field whose value differs from what it
                // held.
                NumGePorts = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NumGePorts");
            }
            try
            {
                // Needs eight bytes; if only five remain in the stream, ReadUInt64 fails and the
                // error names GePortMap.
                GePortMap = reader.ReadUInt64();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("GePortMap");
            }
            // Properties read before a failure keep their new values. After an exception at
            // FePortMap, for example, Services through NumFePorts already hold data from the
            // stream, while the later properties keep their earlier values.
            try
            {
                NumFePorts = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NumFePorts");
            }
            try
            {
                FePortMap = reader.ReadUInt64();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FePortMap");
            }
            try
            {
                NumPotsPorts = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NumPotsPorts");
            }
            try
            {
                NumE1Ports = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NumE1Ports");
            }
            try
            {
                NumUpstreamQueues = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NumUpstreamQueues");
            }
            try
            {
                NumQueuesPerPortUpMax = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NumQueuesPerPortUpMax");
            }
            try
            {
                NumDownstreamQueues = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NumDownstreamQueues");
            }
            try
            {
                NumQueuesPerPortDnMax = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("NumQueuesPerPortDnMax");
            }
            try
            {
                // ReadBoolean consumes one byte and yields true for any non-zero value, so a
                // packed 0x02 reads back as true and is repacked as 0x01.
                BatteryBackup = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BatteryBackup");
            }
        }
        #region ICloneable Members
        /// <summary>
        /// Clones the telbezo onu capabilities params
        /// </summary>
        /// <returns>The TelbezoOnuCapabilitiesParams clone</returns>
        object ICloneable.Clone()
        {
            // Explicit interface implementation, so ICloneable callers get an object while direct
            // callers use the typed Clone above; both return the same kind of independent copy.
            return Clone();
        }
        #endregion
    }
    /// <summary>
    /// Descriptor for TelbezoOnuCapabilitiesParams structure
    /// </summary>
    class TelbezoOnuCapabilitiesParamsDescriptor : StructureDescriptor<TelbezoOnuCapabilitiesParams>
    {
        /// <summary>
        /// Passes the structure's type name, a display label, a description and the Telbezo
        /// category to the base descriptor; the final argument is null.
        /// </summary>
        public TelbezoOnuCapabilitiesParamsDescriptor()
            : base("TelbezoOnuCapabilitiesParams", "Telbezo ONU Capabilities Params", "Parameters for TELBEZO \"get ONU capabilities\" TLV", Categories.Telbezo, null)
        {
        }
        /// <summary>
        /// Gets the fields contained in this structure
        /// </summary>
        /// <returns>An enumerator containing the field descriptors</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The twelve field descriptors are listed in the same order that Pack writes the
            // fields. A property added to the structure is not reachable through this descriptor
            // unless a matching entry is added here.
            return new IFieldDescriptor[] { 
				new TelbezoOnuCapabilitiesParams_ServicesFieldDescriptor(), 	new TelbezoOnuCapabilitiesParams_NumGePortsFieldDescriptor(), 	new TelbezoOnuCapabilitiesParams_GePortMapFieldDescriptor(), 	new TelbezoOnuCapabilitiesParams_NumFePortsFieldDescriptor(), 	new TelbezoOnuCapabilitiesParams_FePortMapFieldDescriptor(), 	new TelbezoOnuCapabilitiesParams_NumPotsPortsFieldDescriptor(), 	new TelbezoOnuCapabilitiesParams_NumE1PortsFieldDescriptor(), 	new TelbezoOnuCapabilitiesParams_NumUpstreamQueuesFieldDescriptor(), 	new TelbezoOnuCapabilitiesParams_NumQueuesPerPortUpMaxFieldDescriptor(), 	new TelbezoOnuCapabilitiesParams_NumDownstreamQueuesFieldDescriptor(), 	new TelbezoOnuCapabilitiesParams_NumQueuesPerPortDnMaxFieldDescriptor(), 	new TelbezoOnuCapabilitiesParams_BatteryBackupFieldDescriptor()               
            };
        }
    }
    /// <summary>
    /// Descriptor for Services
    /// </summary>
    class TelbezoOnuCapabilitiesParams_ServicesFieldDescriptor : FieldDescriptor<TelbezoOnuServicesSupported, TelbezoOnuCapabilitiesParams>
    {
        /// <summary>
        /// Supplies the property's name, a spaced display label and a description; every field
        /// descriptor below follows the same shape, with only the value type changing.
        /// </summary>
        public TelbezoOnuCapabilitiesParams_ServicesFieldDescriptor()
            : base("Services", "Services", "Services supported by this ONU")
        {
        }
        /// <summary>
        /// Reads straight from the property; no null check is made on parent, so a null parent
        /// throws here.
        /// </summary>
        public override TelbezoOnuServicesSupported GetValue(TelbezoOnuCapabilitiesParams parent)
        {
            return parent.Services;
        }
        /// <summary>
        /// Writes go through the property setter, so an edit made through the descriptor raises a
        /// change notification only when the value actually changes.
        /// </summary>
        public override void SetValue(TelbezoOnuCapabilitiesParams parent, TelbezoOnuServicesSupported value)
        {
            parent.Services = value;
        }
    }
    /// <summary>
    /// Descriptor for NumGePorts
    /// </summary>
    class TelbezoOnuCapabilitiesParams_NumGePortsFieldDescriptor : FieldDescriptor<byte, TelbezoOnuCapabilitiesParams>
    {
        public TelbezoOnuCapabilitiesParams_NumGePortsFieldDescriptor()
            : base("NumGePorts", "Num Ge Ports", "Number of gigabit ethernet ports")
        {
        }
        public override byte GetValue(TelbezoOnuCapabilitiesParams parent)
        {
            return parent.NumGePorts;
        }
        public override void SetValue(TelbezoOnuCapabilitiesParams parent, byte value)
        {
            parent.NumGePorts = value;
        }
    }
    /// <summary>
    /// Descriptor for GePortMap
    /// </summary>
    class TelbezoOnuCapabilitiesParams_GePortMapFieldDescriptor : FieldDescriptor<ulong, TelbezoOnuCapabilitiesParams>
    {
        /// <summary>
        /// The value type is ulong, so the whole 64-bit bitmap is read or replaced at once, with no
        /// access to single bits.
        /// </summary>
        public TelbezoOnuCapabilitiesParams_GePortMapFieldDescriptor()
            : base("GePortMap", "Ge Port Map", "Bitmap of ports that are gigabit ethernet ports")
        {
        }
        public override ulong GetValue(TelbezoOnuCapabilitiesParams parent)
        {
            return parent.GePortMap;
        }
        /// <summary>
        /// Replacing the bitmap leaves NumGePorts untouched, so the count and the map can be edited
        /// independently here as well.
        /// </summary>
        public override void SetValue(TelbezoOnuCapabilitiesParams parent, ulong value)
        {
            parent.GePortMap = value;
        }
    }
    /// <summary>
    /// Descriptor for NumFePorts
    /// </summary>
    class TelbezoOnuCapabilitiesParams_NumFePortsFieldDescriptor : FieldDescriptor<byte, TelbezoOnuCapabilitiesParams>
    {
        public TelbezoOnuCapabilitiesParams_NumFePortsFieldDescriptor()
            : base("NumFePorts", "Num Fe Ports", "Number of fast ethernet ports")
        {
        }
        public override byte GetValue(TelbezoOnuCapabilitiesParams parent)
        {
            return parent.NumFePorts;
        }
        public override void SetValue(TelbezoOnuCapabilitiesParams parent, byte value)
        {
            parent.NumFePorts = value;
        }
    }
    /// <summary>
    /// Descriptor for FePortMap
    /// </summary>
    class TelbezoOnuCapabilitiesParams_FePortMapFieldDescriptor : FieldDescriptor<ulong, TelbezoOnuCapabilitiesParams>
    {
        public TelbezoOnuCapabilitiesParams_FePortMapFieldDescriptor()
            : base("FePortMap", "Fe Port Map", "Bitmap of ports that are fast ethernet ports")
        {
        }
        public override ulong GetValue(TelbezoOnuCapabilitiesParams parent)
        {
            return parent.FePortMap;
        }
        public override void SetValue(TelbezoOnuCapabilitiesParams parent, ulong value)
        {
            parent.FePortMap = value;
        }
    }
    /// <summary>
    /// Descriptor for NumPotsPorts
    /// </summary>
    class TelbezoOnuCapabilitiesParams_NumPotsPortsFieldDescriptor : FieldDescriptor<byte, TelbezoOnuCapabilitiesParams>
    {
        public TelbezoOnuCapabilitiesParams_NumPotsPortsFieldDescriptor()
            : base("NumPotsPorts", "Num Pots Ports", "Number of plain-old-telephone-service ports")
        {
        }
        public override byte GetValue(TelbezoOnuCapabilitiesParams parent)
        {
            return parent.NumPotsPorts;
        }
        public override void SetValue(TelbezoOnuCapabilitiesParams parent, byte value)
        {
            parent.NumPotsPorts = value;
        }
    }
    /// <summary>
    /// Descriptor for NumE1Ports
    /// </summary>
    class TelbezoOnuCapabilitiesParams_NumE1PortsFieldDescriptor : FieldDescriptor<byte, TelbezoOnuCapabilitiesParams>
    {
        public TelbezoOnuCapabilitiesParams_NumE1PortsFieldDescriptor()
            : base("NumE1Ports", "Num E1 Ports", "Number of E1 (TDM) ports")
        {
        }
        public override byte GetValue(TelbezoOnuCapabilitiesParams parent)
        {
            return parent.NumE1Ports;
        }
        public override void SetValue(TelbezoOnuCapabilitiesParams parent, byte value)
        {
            parent.NumE1Ports = value;
        }
    }
    /// <summary>
    /// Descriptor for NumUpstreamQueues
    /// </summary>
    class TelbezoOnuCapabilitiesParams_NumUpstreamQueuesFieldDescriptor : FieldDescriptor<byte, TelbezoOnuCapabilitiesParams>
    {
        public TelbezoOnuCapabilitiesParams_NumUpstreamQueuesFieldDescriptor()
            : base("NumUpstreamQueues", "Num Upstream Queues", "Number of upstream queues")
        {
        }
        public override byte GetValue(TelbezoOnuCapabilitiesParams parent)
        {
            return parent.NumUpstreamQueues;
        }
        public override void SetValue(TelbezoOnuCapabilitiesParams parent, byte value)
        {
            parent.NumUpstreamQueues = value;
        }
    }
    /// <summary>
    /// Descriptor for NumQueuesPerPortUpMax
    /// </summary>
    class TelbezoOnuCapabilitiesParams_NumQueuesPerPortUpMaxFieldDescriptor : FieldDescriptor<byte, TelbezoOnuCapabilitiesParams>
    {
        public TelbezoOnuCapabilitiesParams_NumQueuesPerPortUpMaxFieldDescriptor()
            : base("NumQueuesPerPortUpMax", "Num Queues Per Port Up Max", "Max number of queues per port upstream")
        {
        }
        public override byte GetValue(TelbezoOnuCapabilitiesParams parent)
        {
            return parent.NumQueuesPerPortUpMax;
        }
        public override void SetValue(TelbezoOnuCapabilitiesParams parent, byte value)
        {
            parent.NumQueuesPerPortUpMax = value;
        }
    }
    /// <summary>
    /// Descriptor for NumDownstreamQueues
    /// </summary>
    class TelbezoOnuCapabilitiesParams_NumDownstreamQueuesFieldDescriptor : FieldDescriptor<byte, TelbezoOnuCapabilitiesParams>
    {
        public TelbezoOnuCapabilitiesParams_NumDownstreamQueuesFieldDescriptor()
            : base("NumDownstreamQueues", "Num Downstream Queues", "Number of downstream queues")
        {
        }
        public override byte GetValue(TelbezoOnuCapabilitiesParams parent)
        {
            return parent.NumDownstreamQueues;
        }
        public override void SetValue(TelbezoOnuCapabilitiesParams parent, byte value)
        {
            parent.NumDownstreamQueues = value;
        }
    }
    /// <summary>
    /// Descriptor for NumQueuesPerPortDnMax
    /// </summary>
    class TelbezoOnuCapabilitiesParams_NumQueuesPerPortDnMaxFieldDescriptor : FieldDescriptor<byte, TelbezoOnuCapabilitiesParams>
    {
        /// <summary>
        /// The per-port maximum is edited independently of NumDownstreamQueues, with no cross-check
        /// between the two.
        /// </summary>
        public TelbezoOnuCapabilitiesParams_NumQueuesPerPortDnMaxFieldDescriptor()
            : base("NumQueuesPerPortDnMax", "Num Queues Per Port Dn Max", "Max number of queues per port downstream")
        {
        }
        public override byte GetValue(TelbezoOnuCapabilitiesParams parent)
        {
            return parent.NumQueuesPerPortDnMax;
        }
        public override void SetValue(TelbezoOnuCapabilitiesParams parent, byte value)
        {
            parent.NumQueuesPerPortDnMax = value;
        }
    }
    /// <summary>
    /// Descriptor for BatteryBackup
    /// </summary>
    class TelbezoOnuCapabilitiesParams_BatteryBackupFieldDescriptor : FieldDescriptor<bool, TelbezoOnuCapabilitiesParams>
    {
        /// <summary>
        /// The value type is bool, so edits through this descriptor can only set true or false, and
        /// Pack writes them as 1 or 0.
        /// </summary>
        public TelbezoOnuCapabilitiesParams_BatteryBackupFieldDescriptor()
            : base("BatteryBackup", "Battery Backup", "Supports battery backup")
        {
        }
        public override bool GetValue(TelbezoOnuCapabilitiesParams parent)
        {
            return parent.BatteryBackup;
        }
        /// <summary>
        /// As with the other descriptors, the value is set through the property, so a change is
        /// reported only when the flag actually flips.
        /// </summary>
        public override void SetValue(TelbezoOnuCapabilitiesParams parent, bool value)
        {
            parent.BatteryBackup = value;
        }
    }
}
