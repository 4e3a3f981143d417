/*
 * Holds one ONU multicast domain's settings and converts them to and from a fixed binary layout.
 * The layout is domain ID, downlink index, a two-byte options value, a one-byte forwarding bitmap,
 * reserved, EPON VID and UNI VID, then a count byte and each port entry in turn. A property setter
 * raises PropertyChanged only when the value actually changes, and Ports can be replaced only by a
 * non-null list with the same entry bounds. Pack and Unpack walk the fields in the same order,
 * with Unpack rebuilding Ports from the count it reads, and GetByteLength sizes that same layout.
 * The descriptor classes expose every field to the message framework, with PortsCount read-only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// ONU Multicast Domain Configuration
    /// </summary>
    public class OnuMulticastDomainConfig : PackableNotifyBase
        , ICustomType
        , IEquatable<OnuMulticastDomainConfig>
        , ICloneable
    {
        #region Variables
        private byte              domainID;
        private byte              downLinkIndex;
        /// <summary>
        /// Flags value stored as an enum. Pack and Unpack move it as a two-byte unsigned value.
        /// </summary>
        private OnuMulticastDomainOptions options;
        /// <summary>
        /// Forwarding qualifier bitmap. Pack and Unpack move it as a single byte, unlike Options.
        /// </summary>
        private OnuMulticastFwdQualifiers forwardingBmp;
        /// <summary>
        /// Kept as an ordinary field: it is packed, unpacked, compared, cloned and editable,
        /// whatever value it holds.
        /// </summary>
        private ushort            reserved;
        private ushort            eponVid;
        private ushort            uniVid;
        /// <summary>
        /// Holds the per-port entries. Its count is not stored separately; PortsCount derives it
        /// from this list.
        /// </summary>
        private BoundedList<OnuMulticastDomainPort> ports;
        #endregion
        
        /// <summary>
        /// Creates an empty Ports list with default bounds. The Ports setter later requires any
        /// replacement list to have these same bounds.
        /// </summary>
        public OnuMulticastDomainConfig()
        {
            domainID                = 0;
            downLinkIndex           = 0;
            options                 = OnuMulticastDomainOptions.None;
            forwardingBmp           = OnuMulticastFwdQualifiers.None;
            reserved                = 0;
            eponVid                 = 0;
            uniVid                  = 0;
            ports                   = new BoundedList<OnuMulticastDomainPort>();
        }
        
        /// <summary>
        /// Both full constructors call this() first, so Ports already exists when AddRange appends
        /// to it.
        /// </summary>
        public OnuMulticastDomainConfig(byte              domainID, byte              downLinkIndex, OnuMulticastDomainOptions options, OnuMulticastFwdQualifiers forwardingBmp, ushort            reserved, ushort            eponVid, ushort            uniVid, IEnumerable<OnuMulticastDomainPort> ports)
            : this()
        {
            DomainID                = domainID;
            DownLinkIndex           = downLinkIndex;
            Options                 = options;
            ForwardingBmp           = forwardingBmp;
            Reserved                = reserved;
            EponVid                 = eponVid;
            UniVid                  = uniVid;
            // Appends to the list made by this() instead of replacing it, so the bound check in
            // the Ports setter never comes into play here.
            Ports.AddRange(ports);
        }
        
        /// <summary>
        /// Same as the constructor above, but it takes the ports as a params array, so they can be
        /// listed inline or left out to get an empty list.
        /// </summary>
        public OnuMulticastDomainConfig(byte              domainID, byte              downLinkIndex, OnuMulticastDomainOptions options, OnuMulticastFwdQualifiers forwardingBmp, ushort            reserved, ushort            eponVid, ushort            uniVid, params OnuMulticastDomainPort[] ports)
            : this()
        {
            DomainID                = domainID;
            DownLinkIndex           = downLinkIndex;
            Options                 = options;
            ForwardingBmp           = forwardingBmp;
            Reserved                = reserved;
            EponVid                 = eponVid;
            UniVid                  = uniVid;
            Ports.AddRange(ports);
        }


        #region Properties
        /// <summary>
        /// ONU multicast domain ID
        /// </summary>
        public byte DomainID 
        {
            get 
            {
                return domainID;
            }
            set 
            {
                // Every scalar setter returns early on an equal value, so no PropertyChanged event
                // is raised when nothing changes.
                if (value == DomainID)
                {
                    return;
                }
                domainID                = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DomainID"));
            }
        }
        
        /// <summary>
        /// Link index associated with this domain.  OxFF indicates the broadcast link.
        /// </summary>
        public byte DownLinkIndex 
        {
            get 
            {
                return downLinkIndex;
            }
            set 
            {
                if (value == DownLinkIndex)
                {
                    return;
                }
                downLinkIndex           = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DownLinkIndex"));
            }
        }
        
        /// <summary>
        /// Multicast domain options
        /// </summary>
        public OnuMulticastDomainOptions Options 
        {
            get 
            {
                return options;
            }
            set 
            {
                if (value == Options)
                {
                    return;
                }
                options                 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Options"));
            }
        }
        
        /// <summary>
        /// Multicast group forwarding qualifier bitmap
        /// </summary>
        public OnuMulticastFwdQualifiers ForwardingBmp 
        {
            get 
            {
                return forwardingBmp;
            }
            set 
            {
                if (value == ForwardingBmp)
                {
                    return;
                }
                forwardingBmp = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ForwardingBmp"));
            }
        }
        
        /// <summary>
        /// Reserved -- set to 0
        /// </summary>
        public ushort Reserved 
        {
            get 
            {
                return reserved;
            }
            set 
            {
                if (value == Reserved)
                {
                    return;
                }
                reserved                = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }
        
        /// <summary>
        /// Downstream EPON VID (0 = no tag)
        /// </summary>
        public ushort EponVid 
        {
            get 
            {
                return eponVid;
            }
            set 
            {
                if (value == EponVid)
                {
                    return;
                }
                eponVid = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EponVid"));
            }
        }
        
        /// <summary>
        /// Downstream UNI VID (0 = no tag)
        /// </summary>
        public ushort UniVid 
        {
            get 
            {
                return uniVid;
            }
            set 
            {
                if (value == UniVid)
                {
                    return;
                }
                uniVid                  = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UniVid"));
            }
        }
        
        /// <summary>
        /// Number of elements in Ports
        /// </summary>
        public byte PortsCount 
        {
            get 
            {
                // Computed on every read from Ports.Count and narrowed to a byte, the width of the
                // count that Pack writes and Unpack reads.
                return (byte)(Ports.Count);
            }
        }
        
        /// <summary>
        /// Per-UNI port configuration
        /// </summary>
        public BoundedList<OnuMulticastDomainPort> Ports 
        {
            get 
            {
                return ports;
            }
            set 
            {
                // Assigning the list that is already held does nothing and raises no event.
                if (value == Ports)
                {
                    return;
                }
                // Rejects null, so Pack, Unpack, Equals and Clone can use Ports without checking
                // for null.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // The new list must have the same MinimumEntries and MaximumEntries as the current
                // one. This keeps the bounds set at construction fixed for the life of the object.
                if ((value.MinimumEntries != ports.MinimumEntries) || (value.MaximumEntries != ports.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");                    
                }
                
                // The list itself is stored, not a copy, so later edits made through the caller's
                // reference show up in this object.
                ports                   = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Ports"));
            }
        }
        
        #endregion
        
        #region IEquatable<> Explicit Implementation
        /// <summary>
        /// Equates this instance with another of the same type
        /// </summary>
        /// <param name="other">Another instance to match</param>
        /// <returns>true if they match</returns>
        public bool Equals(OnuMulticastDomainConfig other)
        {
            // Compares every field in packing order, Reserved included, and stops at the first
            // difference.
            if ((other == null))
            {
                return false;
            }

            if (!this.DomainID.Equals((other.DomainID)))
            {
                return false;
            }
            if (!this.DownLinkIndex.Equals((other.DownLinkIndex)))
            {
                return false;
            }
            if (!this.Options.Equals((other.Options)))
            {
                return false;
            }
            if (!this.ForwardingBmp.Equals((other.ForwardingBmp)))
            {
                return false;
            }
            if (!this.Reserved.Equals((other.Reserved)))
            {
                return false;
            }
            if (!this.EponVid.Equals((other.EponVid)))
            {
                return false;
            }
            if (!this.UniVid.Equals((other.UniVid)))
            {
                return false;
            }
            // Ports are compared entry by entry through EntriesEqual, not by list identity. Two
            // separately built lists with equal entries therefore match.
            if (!this.Ports.EntriesEqual(other.Ports))
            {
                return false;
            }            
            return true;
        }
        #endregion
        
        #region PackableBase Overrides
        #region IBinaryPackable<> Explicit Implementation
        /// <summary>
        /// Packs this structure, starting at the current position of the writer
        /// </summary>
        /// <param name="writer">The writer to pack this instance into</param>
        public override void Pack(BinaryWriter  writer)
        {
            // Field order here defines the wire layout, and Unpack must read in exactly this
            // order.
            writer.Write(this.DomainID);
            writer.Write(this.DownLinkIndex);
            // Options is cast to ushort, so it occupies two bytes, low byte first.
            writer.Write((ushort)(this.Options));
            // ForwardingBmp is cast to byte, so only one byte is written.
            writer.Write((byte)(this.ForwardingBmp));
            writer.Write(this.Reserved);
            writer.Write(this.EponVid);
            writer.Write(this.UniVid);
            // The count byte precedes the entries so that Unpack knows how many port entries to
            // read back.
            writer.Write(this.PortsCount);
            // Each port writes itself directly after the previous one, with no separators between
            // them.
            for (int i = 0; (i < this.Ports.Count); i = (i + 1))
            {
                this.Ports[i].Pack(writer);
            }            
        }
        #endregion
        #endregion
 
        #region Explicit ICustomEquatable Implementation
        /// <summary>
        /// Creates a duplicate of this instance
        /// </summary>
        /// <returns>A deep-copy clone</returns>
        public OnuMulticastDomainConfig Clone()
        {
            // Starts from a fresh instance and copies each field through its setter.
            OnuMulticastDomainConfig clone = new OnuMulticastDomainConfig();
            clone.DomainID          = this.DomainID;
            clone.DownLinkIndex     = this.DownLinkIndex;
            clone.Options           = this.Options;
            clone.ForwardingBmp     = this.ForwardingBmp;
            clone.Reserved          = this.Reserved;
            clone.EponVid           = this.EponVid;
            clone.UniVid            = this.UniVid;
            // Ports.Clone() goes through the Ports setter, so the cloned list must keep the
            // default bounds of the fresh instance's list, or the setter throws ArgumentException.
            clone.Ports             = this.Ports.Clone();
            return clone;
        }

        #endregion
        
        #region Fixer Interface Implementation
        /// <summary>
        /// The byte length of this object.
        /// </summary>
        public int GetByteLength()
        {
            // Adds the fixed part field by field, mirroring Pack: 1+1+2+1+2+2+2+1 gives 12 bytes.
            int len                 = 0;
            len                    += sizeof(byte);
            len                    += sizeof(byte);
            len                    += sizeof(ushort);
            len                    += sizeof(byte);
            len                    += sizeof(ushort);
            len                    += sizeof(ushort);
            len                    += sizeof(ushort);
            len                    += sizeof(byte);
            // Counts 11 bytes for each port entry. With 3 ports the total is 12 + 33 = 45 bytes.
            len                    += 11 * Ports.Count; // Ports
            return len;
        }
        #endregion
 
        #region PackableBase Overrides
        #region IBinaryPackable<> Explicit Implementation
        /// <summary>
        /// Unpacks this instance from the reader
        /// </summary>
        /// <param name="reader">The reader to unpack from</param>
        public override void Unpack(BinaryReader        reader)
        {
            try
            {
                // Each field is read in its own try block, so a short or broken stream is reported
                // as a MessageUnpackException naming the first field that could not be read.
                this.DomainID           = reader.ReadByte();
            }
            catch ( Exception )
            {
                throw new MessageUnpackException("DomainID");
            }
            
            try
            {
                this.DownLinkIndex      = reader.ReadByte();
            }
            catch ( Exception )
            {
                throw new MessageUnpackException("DownLinkIndex");
            }
            
            try
            {
                // Reads two bytes and casts them to the enum without checking them, so bit
                // patterns that match no named flag are kept as they are.
                this.Options            = (OnuMulticastDomainOptions)(reader.ReadUInt16());
            }
            catch ( Exception )
            {
                throw new MessageUnpackException("Options");
            }
            
            try
            {
                // A single byte, matching the one byte that Pack writes for ForwardingBmp.
                this.ForwardingBmp      = (OnuMulticastFwdQualifiers)(reader.ReadByte());
            }
            catch ( Exception )
            {
                throw new MessageUnpackException("ForwardingBmp");
            }
            
            try
            {
                this.Reserved           = reader.ReadUInt16();
            }
            catch ( Exception )
            {
                throw new MessageUnpackException("Reserved");
            }
            
            try
            {
                this.EponVid            = reader.ReadUInt16();
            }
            catch ( Exception )
            {
                throw new MessageUnpackException("EponVid");
            }
            
            try
            {
                this.UniVid             = reader.ReadUInt16();
            }
            catch ( Exception )
            {
                throw new MessageUnpackException("UniVid");
            }
            
            // Kept in a local variable, because PortsCount has no setter and is recomputed from
            // the list.
            byte portsCount                   = 0;
            try
            {
                portsCount              = reader.ReadByte();
            }
            catch ( Exception )
            {
                throw new MessageUnpackException("PortsCount");
            }

            try
            {
                // Clearing first means the list ends up with exactly the entries read here, not
                // those entries added to old contents.
                this.Ports.Clear();
                // Loops until the list holds as many entries as the count byte gave. A count of 0
                // leaves Ports empty and reads no further bytes.
                while (this.Ports.Count < portsCount)
                {
                    OnuMulticastDomainPort newElement         = new OnuMulticastDomainPort();
                    newElement.Unpack(reader);
                    this.Ports.Add(newElement);
                }
            }
            catch (MessageUnpackException ex)
            {
                // Rewraps an element failure under Ports while keeping that element's FailurePath.
                // Exceptions of any other type leave this block unchanged.
                throw new MessageUnpackException("Ports",ex.FailurePath);
            }            
        }
        #endregion
        #endregion

        #region ICloneable Member

        /// <summary>
        /// The explicit ICloneable implementation returns the typed deep copy as an object.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
        
    }

    #region Field Descriptors
    /// <summary>
    /// Describes the structure under the IGMP category, with no parent descriptor given.
    /// </summary>
    internal class OnuMulticastDomainConfigDescriptor
        : StructureDescriptor<OnuMulticastDomainConfig>
    {
        public OnuMulticastDomainConfigDescriptor()
            : base("OnuMulticastDomainConfig", "ONU Multicast Domain Config", "Configuration for a single ONU multicast domain", Categories.Igmp, null)
        {
            
        }
                
        /// <summary>
        /// Field order matches the wire layout, with PortsCount listed just before Ports.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] 
            {
                new OnuMulticastDomainConfig_DomainIDFieldDescriptor(), 
                new OnuMulticastDomainConfig_DownLinkIndexFieldDescriptor(), 
                new OnuMulticastDomainConfig_OptionsFieldDescriptor(), 
                new OnuMulticastDomainConfig_ForwardingBmpFieldDescriptor(), 
                new OnuMulticastDomainConfig_ReservedFieldDescriptor(), 
                new OnuMulticastDomainConfig_EponVidFieldDescriptor(), 
                new OnuMulticastDomainConfig_UniVidFieldDescriptor(), 
                new OnuMulticastDomainConfig_PortsCountFieldDescriptor(), 
                new OnuMulticastDomainConfig_PortsFieldDescriptor(), 
            };
        }
    }
    
    #region DomainID
    internal class OnuMulticastDomainConfig_DomainIDFieldDescriptor
        : FieldDescriptor<byte, OnuMulticastDomainConfig>
    {
        public OnuMulticastDomainConfig_DomainIDFieldDescriptor()
            : base("DomainID", "Domain I D", "ONU multicast domain ID")
        {
            
        }
        
        public override byte GetValue(OnuMulticastDomainConfig parent)
        {
            return parent.DomainID;
        }
        
        public override void SetValue(OnuMulticastDomainConfig parent, byte value)
        {
            parent.DomainID = value;
        }
    }
    #endregion
    #region DownLinkIndex
    internal class OnuMulticastDomainConfig_DownLinkIndexFieldDescriptor
        : FieldDescriptor<byte, OnuMulticastDomainConfig>
    {
        public OnuMulticastDomainConfig_DownLinkIndexFieldDescriptor()
            : base("DownLinkIndex", "Down Link Index", "Link index associated with this domain.  OxFF indicates the broadcast link.")
        {
            
        }
        
        public override byte GetValue(OnuMulticastDomainConfig parent)
        {
            return parent.DownLinkIndex;
        }
        
        public override void SetValue(OnuMulticastDomainConfig parent, byte value)
        {
            parent.DownLinkIndex = value;
        }
    }
    #endregion
    #region Options
    internal class OnuMulticastDomainConfig_OptionsFieldDescriptor
        : FieldDescriptor<OnuMulticastDomainOptions, OnuMulticastDomainConfig>
    {
        public OnuMulticastDomainConfig_OptionsFieldDescriptor()
            : base("Options", "Options", "Multicast domain options")
        {
            
        }
        
        public override OnuMulticastDomainOptions GetValue(OnuMulticastDomainConfig parent)
        {
            return parent.Options;
        }
        
        public override void SetValue(OnuMulticastDomainConfig parent, OnuMulticastDomainOptions value)
        {
            parent.Options = value;
        }
    }
    #endregion
    #region ForwardingBmp
    internal class OnuMulticastDomainConfig_ForwardingBmpFieldDescriptor
        : FieldDescriptor<OnuMulticastFwdQualifiers, OnuMulticastDomainConfig>
    {
        public OnuMulticastDomainConfig_ForwardingBmpFieldDescriptor()
            : base("ForwardingBmp", "Forwarding Bmp", "Multicast group forwarding qualifier bitmap")
        {
            
        }
        
        public override OnuMulticastFwdQualifiers GetValue(OnuMulticastDomainConfig parent)
        {
            return parent.ForwardingBmp;
        }
        
        public override void SetValue(OnuMulticastDomainConfig parent, OnuMulticastFwdQualifiers value)
        {
            parent.ForwardingBmp = value;
        }
    }
    #endregion
    #region Reserved
    internal class OnuMulticastDomainConfig_ReservedFieldDescriptor
        : FieldDescriptor<ushort, OnuMulticastDomainConfig>
    {
        public OnuMulticastDomainConfig_ReservedFieldDescriptor()
            : base("Reserved", "Reserved", "Reserved -- set to 0")
        {
            
        }
        
        public override ushort GetValue(OnuMulticastDomainConfig parent)
        {
            return parent.Reserved;
        }
        
        public override void SetValue(OnuMulticastDomainConfig parent, ushort value)
        {
            parent.Reserved = value;
        }
    }
    #endregion
    #region EponVid
    internal class OnuMulticastDomainConfig_EponVidFieldDescriptor
        : FieldDescriptor<ushort, OnuMulticastDomainConfig>
    {
        public OnuMulticastDomainConfig_EponVidFieldDescriptor()
            : base("EponVid", "EPON Vid", "Downstream EPON VID (0 = no tag)")
        {
            
        }
        
        public override ushort GetValue(OnuMulticastDomainConfig parent)
        {
            return parent.EponVid;
        }
        
        public override void SetValue(OnuMulticastDomainConfig parent, ushort value)
        {
            parent.EponVid = value;
        }
    }
    #endregion
    #region UniVid
    internal class OnuMulticastDomainConfig_UniVidFieldDescriptor
        : FieldDescriptor<ushort, OnuMulticastDomainConfig>
    {
        public OnuMulticastDomainConfig_UniVidFieldDescriptor()
            : base("UniVid", "Uni Vid", "Downstream UNI VID (0 = no tag)")
        {
            
        }
        
        public override ushort GetValue(OnuMulticastDomainConfig parent)
        {
            return parent.UniVid;
        }
        
        public override void SetValue(OnuMulticastDomainConfig parent, ushort value)
        {
            parent.UniVid = value;
        }
    }
    #endregion
    #region PortsCount
    internal class OnuMulticastDomainConfig_PortsCountFieldDescriptor
        : FieldDescriptor<byte, OnuMulticastDomainConfig>
    {
        public OnuMulticastDomainConfig_PortsCountFieldDescriptor()
            : base("PortsCount", "Ports Count", "Number of elements in Ports")
        {
            
        }
        
        /// <summary>
        /// PortsCount can only be read, since it is derived from Ports. This descriptor therefore
        /// has no SetValue.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        
        public override byte GetValue(OnuMulticastDomainConfig parent)
        {
            return parent.PortsCount;
        }
    }
    #endregion
    #region Ports
    internal class OnuMulticastDomainConfig_PortsFieldDescriptor
        : FieldDescriptor<BoundedList<OnuMulticastDomainPort>, OnuMulticastDomainConfig>
    {
        public OnuMulticastDomainConfig_PortsFieldDescriptor()
            : base("Ports", "Ports", "Per-UNI port configuration")
        {
            
        }
        
        public override IListFieldInfo GetListInfo()
        {
            // Ties the Ports list to the PortsCount descriptor as its count field. The other list
            // settings are passed as null.
            return new ListFieldInfo<OnuMulticastDomainPort>(null, null, new OnuMulticastDomainConfig_PortsCountFieldDescriptor(), null);
        }

        public override BoundedList<OnuMulticastDomainPort> GetValue(OnuMulticastDomainConfig parent)
        {
            return parent.Ports;
        }
        
        public override void SetValue(OnuMulticastDomainConfig parent, BoundedList<OnuMulticastDomainPort> value)
        {
            // Assigning through the Ports setter brings in its null and bounds checks, so an
            // unsuitable list is rejected with an exception.
            parent.Ports = value;
        }
    }
    #endregion
    #endregion
}
