/*
 * Represents the GetIgmpConfig leaf action, whose body holds these fields in order: a robustness
 * count, a last member query count, a port count, the port entries, a 16-bit group forwarding
 * value and an options byte. Pack, GetSpecificByteLength and UnpackClassifiedFields walk these
 * fields in the same order and skip any field whose Has flag is false. Every Has flag evaluates
 * the same widthCache test, so the fields are written, counted and read all together or not at
 * all. The port count is not stored but taken from the Ports list, and unpacking keeps any bytes
 * after the options as unparsed bytes. The descriptor classes expose each field by name together
 * with its presence flag.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.IO;
using Utilities;


namespace Ixnedex.Host.Messages.Oam.Structures
{
    
    /// <summary>
    /// Tek Action Value - Get IGMP Config
    /// </summary>
    [ContractVerification(true)]
    [SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="This is a generated file, we don't want it to be maintained.")]
    public class TekActionValueGetIgmpConfig: TekActionValueBase, IEquatable<TekActionValueGetIgmpConfig>
    {
        
        /// <summary>
        /// Field [RobustnessCount] Robustness Count backing storage
        /// </summary>
        byte robustnessCount = (byte)0;
        /// <summary>
        /// <para>Field [RobustnessCount] Robustness Count</para>
        /// </summary>
        public byte RobustnessCount
        {
            get
            {
                return this.robustnessCount;
            }
            set
            {
                // Equal values return early, so no change event fires for a no-op set.
                if (value == this.RobustnessCount)
                {
                    return;
                }
                this.robustnessCount = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("RobustnessCount"));
            }
        }
        public bool HasRobustnessCount
        {
            get
            {
                // Presence is decided by the same widthCache comparison used by every other Has
                // property, not by this field's value.
                return widthCache < 128;
            }
        }
        
        /// <summary>
        /// Field [LastMemberQueryCount] Last Member Query Count backing storage
        /// </summary>
        byte lastMemberQueryCount = (byte)0;
        /// <summary>
        /// <para>Field [LastMemberQueryCount] Last Member Query Count</para>
        /// </summary>
        public byte LastMemberQueryCount
        {
            get
            {
                return this.lastMemberQueryCount;
            }
            set
            {
                if (value == this.LastMemberQueryCount)
                {
                    return;
                }
                this.lastMemberQueryCount = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("LastMemberQueryCount"));
            }
        }
        public bool HasLastMemberQueryCount
        {
            get
            {
                return widthCache < 128;
            }
        }
        
        /// <summary>
        /// Derived from Ports.Count with an unchecked cast, so 256 entries read back as 0 and 300
        /// as 44.
        /// </summary>
        public byte PortsCount
        {
            get
            {
                return unchecked((byte)this.Ports.Count);
            }
        }
        public bool HasPortsCount
        {
            get
            {
                return widthCache < 128;
            }
        }
        /// <summary>
        /// Field [Ports] Ports backing storage
        /// </summary>
        BoundedList<TekIgmpSnoopingPortConfig> ports = new BoundedList<TekIgmpSnoopingPortConfig>();
        /// <summary>
        /// <para>Field [Ports] Ports</para>
        /// </summary>
        public BoundedList<TekIgmpSnoopingPortConfig> Ports
        {
            get
            {
                return this.ports;
            }
            set
            {
                // Assigning the current list is a no-op. A null value throws only when it differs
                // from the held list, which the field initializer makes non-null.
                if (object.ReferenceEquals(value, this.Ports))
                {
                    return;
                }
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                // Only lists with the same entry bounds are accepted, so the bounds set on the
                // field stay fixed.
                if (value.MinimumEntries != this.ports.MinimumEntries
                    || value.MaximumEntries != this.ports.MaximumEntries)
                {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.ports = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Ports"));
            }
        }
        public bool HasPorts
        {
            get
            {
                return widthCache < 128;
            }
        }
        /// <summary>
        /// Field [GrpForward] Group Forwarding backing storage
        /// </summary>
        TekIgmpForwardingQualifer grpForward = TekIgmpForwardingQualifer.None;
        /// <summary>
        /// <para>Field [GrpForward] Group Forwarding</para>
        /// </summary>
        public TekIgmpForwardingQualifer GrpForward
        {
            get
            {
                return this.grpForward;
            }
            set
            {
                if (value == this.GrpForward)
                {
                    return;
                }
                this.grpForward = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("GrpForward"));
            }
        }
        public bool HasGrpForward
        {
            get
            {
                return widthCache < 128;
            }
        }
        /// <summary>
        /// Field [Options] Options backing storage
        /// </summary>
        TekIgmpSnoopingOptions options = (TekIgmpSnoopingOptions)0;
        /// <summary>
        /// <para>Field [Options] Options</para>
        /// </summary>
        public TekIgmpSnoopingOptions Options
        {
            get
            {
                return this.options;
            }
            set
            {
                if (value == this.Options)
                {
                    return;
                }
                this.options = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Options"));
            }
        }
        public bool HasOptions
        {
            get
            {
                return widthCache < 128;
            }
        }
        
        /// <summary>
        /// Construct a TekActionValueGetIgmpConfig
        /// </summary>
        public TekActionValueGetIgmpConfig()
        {
            // Sets the classifier through base.Leaf because the Leaf override stores nothing.
            base.Leaf = TekLeafAction.GetIgmpConfig;
        }
        
        public TekActionValueGetIgmpConfig(byte robustnessCount, byte lastMemberQueryCount, IEnumerable<TekIgmpSnoopingPortConfig> ports, TekIgmpForwardingQualifer grpForward, TekIgmpSnoopingOptions options)
            : this()
        {
            this.RobustnessCount = robustnessCount;
            this.LastMemberQueryCount = lastMemberQueryCount;
            // Ports are appended to the initially empty list. The other values go through their
            // setters and raise change events whenever they differ from the field defaults.
            this.Ports.AddRange(ports);
            this.GrpForward = grpForward;
            this.Options = options;
        }
        
        /// <summary>
        /// Perform the IEquatable.Equals(value) operation.
        /// </summary>
        public bool Equals(TekActionValueGetIgmpConfig other)
        {
            if (other == null)
            {
                return false;
            }
            if (!base.Equals(other))
            {
                return false;
            }
            // Each value is compared together with its presence flag. PortsCount itself is not
            // compared, because it follows from the Ports comparison.
            if (!this.RobustnessCount.Equals(other.RobustnessCount))
            {
                return false;
            }
            if (!this.HasRobustnessCount.Equals(other.HasRobustnessCount))
            {
                return false;
            }
            if (!this.LastMemberQueryCount.Equals(other.LastMemberQueryCount))
            {
                return false;
            }
            if (!this.HasLastMemberQueryCount.Equals(other.HasLastMemberQueryCount))
            {
                return false;
            }
            if (!this.HasPortsCount.Equals(other.HasPortsCount))
            {
                return false;
            }
            // EntriesEqual compares the list contents, not list identity.
            if (!this.Ports.EntriesEqual(other.Ports))
            {
                return false;
            }
            if (!this.HasPorts.Equals(other.HasPorts))
            {
                return false;
            }
            if (!this.GrpForward.Equals(other.GrpForward))
            {
                return false;
            }
            if (!this.HasGrpForward.Equals(other.HasGrpForward))
            {
                return false;
            }
            if (!this.Options.Equals(other.Options))
            {
                return false;
            }
            if (!this.HasOptions.Equals(other.HasOptions))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Perform the IEquatable&lt;TekActionValueBase&gt;.Equals(value) operation.
        /// </summary>
        public override bool Equals(TekActionValueBase other)
        {
            // Other action-value types return false before the cast is attempted; subclasses of
            // this type pass the test.
            return other != null
                && typeof(TekActionValueGetIgmpConfig).IsAssignableFrom(other.GetType())
                && this.Equals((TekActionValueGetIgmpConfig)other);
        }
        
        public override TekLeafAction Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // GetIgmpConfig is accepted as a no-op and any other value throws, which keeps the
                // classifier fixed.
                if (value != TekLeafAction.GetIgmpConfig)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from GetIgmpConfig");
                }
            }
        }
        /// <summary>
        /// Writes the base part, then each present field in wire order; the sizes written here must
        /// match those counted in GetSpecificByteLength.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
            if (this.HasRobustnessCount)
            {
                writer.Write(this.RobustnessCount);
            }
            
            if (this.HasLastMemberQueryCount)
            {
                writer.Write(this.LastMemberQueryCount);
            }
            
            if (this.HasPortsCount)
            {
                // The count byte is taken from Ports.Count at pack time, so it tracks the entries
                // written next, wrapping above 255.
                writer.Write(this.PortsCount);
            }
            
            if (this.HasPorts)
            {
                for (int i = 0; i < this.Ports.Count; i++)
                {
                    // Each port entry packs itself, and entries appear on the wire in list order.
                    this.Ports[i].Pack(writer);
                }
            }
            if (this.HasGrpForward)
            {
                // Written as two bytes through the UInt16 overload of BinaryWriter.Write, which
                // uses little-endian order.
                writer.Write((UInt16)this.GrpForward);
            }
            
            if (this.HasOptions)
            {
                // The options enum is narrowed to a single byte.
                writer.Write((byte)this.Options);
            }
        }
        
        /// <summary>
        /// Meant for internal use by the library. Clone as TekActionValueGetIgmpConfig.
        /// </summary>
        public TekActionValueGetIgmpConfig CloneSpecific()
        {
            TekActionValueGetIgmpConfig c = new TekActionValueGetIgmpConfig();
            c.RobustnessCount = this.RobustnessCount;
            c.LastMemberQueryCount = this.LastMemberQueryCount;
            // Ports receives the result of Ports.Clone through the setter, so that list must keep
            // the same entry bounds or the setter throws.
            c.Ports = this.Ports.Clone();
            c.GrpForward = this.GrpForward;
            c.Options = this.Options;
            return c;
        }
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            if (this.HasRobustnessCount)
            {
                length += 1;
            }
            if (this.HasLastMemberQueryCount)
            {
                length += 1;
            }
            if (this.HasPortsCount)
            {
                length += 1;
            }
            if (this.HasPorts)
            {
                // Counts two bytes per port entry. With all flags true and three ports, the total
                // is 1 + 1 + 1 + 6 + 2 + 1 = 12.
                length += 2 * this.Ports.Count;
            }
            if (this.HasGrpForward)
            {
                length += 2;
            }
            if (this.HasOptions)
            {
                length += 1;
            }
            return length;
        }
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            try
            {
                // Each field has its own try block, so a short stream is reported under the name
                // of the field that failed.
                if (this.HasRobustnessCount)
                {
                    this.RobustnessCount = reader.ReadByte();
                }
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("RobustnessCount");
            }
            try
            {
                if (this.HasLastMemberQueryCount)
                {
                    this.LastMemberQueryCount = reader.ReadByte();
                }
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("LastMemberQueryCount");
            }
            // Stays 0 when the count is absent, so the Ports loop below then reads no entries.
            byte portsCount = (byte)0;
            try
            {
                if (this.HasPortsCount)
                {
                    // The count goes into a local only; PortsCount stays derived from the list
                    // once the entries are added.
                    portsCount = reader.ReadByte();
                }
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("PortsCount");
            }
            try
            {
                if (this.HasPorts)
                {
                    // Clearing first lets a repeat unpack replace the entries instead of adding to
                    // them.
                    this.Ports.Clear();
                    // Reads entries until the list holds the count read above; a count of 0 reads
                    // none.
                    while (this.Ports.Count < portsCount)
                    {
                        TekIgmpSnoopingPortConfig tmp = new TekIgmpSnoopingPortConfig();
                        tmp.Unpack(reader);
                        this.Ports.Add(tmp);
                    }
                }
            }
            catch (MessageUnpackException exc)
            {
                // Only a MessageUnpackException from a port entry is caught here. It is rethrown
                // under the Ports name with the entry's FailurePath, while other exceptions pass
                // through unchanged.
                throw new MessageUnpackException("Ports", exc.FailurePath);
            }
            try
            {
                if (this.HasGrpForward)
                {
                    // Two bytes are read as a UInt16 and cast to the enum, the reverse of the
                    // write in Pack.
                    this.GrpForward = (TekIgmpForwardingQualifer)reader.ReadUInt16();
                }
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("GrpForward");
            }
            try
            {
                if (this.HasOptions)
                {
                    // A single byte is cast to the options enum, matching the byte that Pack
                    // writes.
                    this.Options = (TekIgmpSnoopingOptions)reader.ReadByte();
                }
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("Options");
            }
            // Whatever follows the options, up to the stream's length, is kept as unparsed bytes
            // rather than discarded.
            unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        /// <summary>
        /// Create another TekActionValueGetIgmpConfig with the same values as this one.
        /// </summary>
        [ContractVerification(false)]
        public override object Clone()
        {
            // Returns the CloneSpecific result typed as object to satisfy the base Clone
            // signature.
            return this.CloneSpecific();
        }
    }
    [CLSCompliant(false)]
    [ContractVerification(true)]
    [SuppressMessage("Microsoft.Usage", "CA2237:MarkISerializableTypesWithSerializable")]
    [SuppressMessage("Microsoft.Reliability", "CA1001", Justification="This is a string stream which will NEVER have a need to dispose.")]
    [SuppressMessage("Microsoft.Maintainability", "CA1502", Justification="This is a generated file, we don't want it to be maintained.")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="This is a generated file, we don't want it to be maintained.")]
    internal class TekActionValueGetIgmpConfigDescriptor: StructureDescriptor<TekActionValueGetIgmpConfig>
    {
        public TekActionValueGetIgmpConfigDescriptor()
        :
            base("TekActionValueGetIgmpConfig",
                 "Tek Action Value Get IGMP Config",
                 "",
                 Categories.Misc,
                 null)
        {
        }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Lists the fields in the same order that Pack writes them.
            return new IFieldDescriptor[]
            {
                new TekActionValueGetIgmpConfig_RobustnessCountFieldDescriptor(),
                new TekActionValueGetIgmpConfig_LastMemberQueryCountFieldDescriptor(),
                new TekActionValueGetIgmpConfig_PortsCountFieldDescriptor(),
                new TekActionValueGetIgmpConfig_PortsFieldDescriptor(),
                new TekActionValueGetIgmpConfig_GrpForwardFieldDescriptor(),
                new TekActionValueGetIgmpConfig_OptionsFieldDescriptor(),
            };
        }
    }
    internal class TekActionValueGetIgmpConfig_RobustnessCountFieldDescriptor: FieldDescriptor<System.Byte, TekActionValueGetIgmpConfig>
    {
        public TekActionValueGetIgmpConfig_RobustnessCountFieldDescriptor()
        :
            base("RobustnessCount", "Robustness Count", "")
        {
        }
        public override byte GetValue(TekActionValueGetIgmpConfig parent)
        {
            return parent.RobustnessCount;
        }
        public override void SetValue(TekActionValueGetIgmpConfig parent, byte value)
        {
            parent.RobustnessCount = value;
        }
        public override bool GetHasValue(TekActionValueGetIgmpConfig parent)
        {
            // Presence comes from the parent's Has property, and every such property here
            // evaluates the same test.
            return parent.HasRobustnessCount;
        }
    }
    internal class TekActionValueGetIgmpConfig_LastMemberQueryCountFieldDescriptor: FieldDescriptor<System.Byte, TekActionValueGetIgmpConfig>
    {
        public TekActionValueGetIgmpConfig_LastMemberQueryCountFieldDescriptor()
        :
            base("LastMemberQueryCount", "Last Member Query Count", "")
        {
        }
        public override byte GetValue(TekActionValueGetIgmpConfig parent)
        {
            return parent.LastMemberQueryCount;
        }
        public override void SetValue(TekActionValueGetIgmpConfig parent, byte value)
        {
            parent.LastMemberQueryCount = value;
        }
        public override bool GetHasValue(TekActionValueGetIgmpConfig parent)
        {
            return parent.HasLastMemberQueryCount;
        }
    }
    internal class TekActionValueGetIgmpConfig_PortsCountFieldDescriptor: FieldDescriptor<System.Byte, TekActionValueGetIgmpConfig>
    {
        public TekActionValueGetIgmpConfig_PortsCountFieldDescriptor()
        :
            base("PortsCount", "Ports Count", "")
        {
        }
        /// <summary>
        /// The count is computed from Ports, so it cannot be set directly.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }
        public override byte GetValue(TekActionValueGetIgmpConfig parent)
        {
            return parent.PortsCount;
        }
        public override bool GetHasValue(TekActionValueGetIgmpConfig parent)
        {
            return parent.HasPortsCount;
        }
    }
    internal class TekActionValueGetIgmpConfig_PortsFieldDescriptor: FieldDescriptor<BoundedList<TekIgmpSnoopingPortConfig>, TekActionValueGetIgmpConfig>
    {
        public TekActionValueGetIgmpConfig_PortsFieldDescriptor()
        :
            base("Ports", "Ports", "")
        {
        }
        
        public override IListFieldInfo GetListInfo()
        {
            // Passes the PortsCount descriptor in its third slot, tying the list to the field that
            // carries its entry count; the other slots are left null.
            return new ListFieldInfo<TekIgmpSnoopingPortConfig>(null, null, new TekActionValueGetIgmpConfig_PortsCountFieldDescriptor(), null);
        }
        public override BoundedList<TekIgmpSnoopingPortConfig> GetValue(TekActionValueGetIgmpConfig parent)
        {
            return parent.Ports;
        }
        public override void SetValue(TekActionValueGetIgmpConfig parent, BoundedList<TekIgmpSnoopingPortConfig> value)
        {
            // Goes through the Ports setter, so the new list must have the same entry bounds as
            // the current one.
            parent.Ports = value;
        }
        public override bool GetHasValue(TekActionValueGetIgmpConfig parent)
        {
            return parent.HasPorts;
        }
    }
    internal class TekActionValueGetIgmpConfig_GrpForwardFieldDescriptor: FieldDescriptor<TekIgmpForwardingQualifer, TekActionValueGetIgmpConfig>
    {
        public TekActionValueGetIgmpConfig_GrpForwardFieldDescriptor()
        :
            base("GrpForward", "Grp Forward", "")
        {
        }
        public override TekIgmpForwardingQualifer GetValue(TekActionValueGetIgmpConfig parent)
        {
            return parent.GrpForward;
        }
        public override void SetValue(TekActionValueGetIgmpConfig parent, TekIgmpForwardingQualifer value)
        {
            parent.GrpForward = value;
        }
        public override bool GetHasValue(TekActionValueGetIgmpConfig parent)
        {
            return parent.HasGrpForward;
        }
    }
    internal class TekActionValueGetIgmpConfig_OptionsFieldDescriptor: FieldDescriptor<TekIgmpSnoopingOptions, TekActionValueGetIgmpConfig>
    {
        public TekActionValueGetIgmpConfig_OptionsFieldDescriptor()
        :
            base("Options", "Options", "")
        {
        }
        public override TekIgmpSnoopingOptions GetValue(TekActionValueGetIgmpConfig parent)
        {
            return parent.Options;
        }
        public override void SetValue(TekActionValueGetIgmpConfig parent, TekIgmpSnoopingOptions value)
        {
            parent.Options = value;
        }
        public override bool GetHasValue(TekActionValueGetIgmpConfig parent)
        {
            return parent.HasOptions;
        }
    }
}
