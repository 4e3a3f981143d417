/*
 * Holds the proxy provisioning values of one multicast domain, moves them to and from a fixed
 * 70-byte binary layout, and reports property changes to listeners. The base class owns the
 * fields: its property setters raise PropertyChanged only when a value really changes, Equals
 * compares every field, and Pack, Unpack and GetByteLength walk the fields in one shared order.
 * The response class adds the message identifier, a typed Equals, a Clone that gives the copy its
 * own address objects, and ToSetRequest, which copies every value into a set request. Pack,
 * Unpack, GetByteLength, Equals, Clone and ToSetRequest all list the same fields, so a field added
 * or moved must change each of them together.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip 
{
    /// <summary>
    /// Use this response to get back the proxy provisioning for a multicast domain.
    /// </summary>
    public class GetOltIPMulticastDomainProxyProvisioningResponseBase : PackableNotifyBase, System.IEquatable<GetOltIPMulticastDomainProxyProvisioningResponseBase>
    {
        /// <summary>
        /// Declaration order matches the order used by Pack, Unpack and GetByteLength, which makes
        /// the three easy to check side by side; the layout on the wire is set by those methods,
        /// not by these declarations.
        /// </summary>
        private ushort domainId;
        /// <summary>
        /// Kept as a raw 32-bit value; nothing here reads or sets single bits, it is only copied,
        /// compared and written as four bytes.
        /// </summary>
        private uint nniPortBitmap;
        private uint eponPortBitmap;
        /// <summary>
        /// The three bandwidth values are independent 32-bit fields; no setter checks that MinBw is
        /// at most MaxBw or that DefaultBw lies between them, so any combination is stored and sent
        /// as given.
        /// </summary>
        private uint minBw;
        private uint maxBw;
        private uint defaultBw;
        /// <summary>
        /// MaxGroups comes before MinGroups here and on the wire; swapping them in Pack or Unpack
        /// alone would silently exchange the two values with the peer.
        /// </summary>
        private ushort maxGroups;
        private ushort minGroups;
        /// <summary>
        /// Each of these counters and intervals is an unsigned 16-bit value, 0 to 65535, written as
        /// two bytes; no range checks are applied and zero is accepted.
        /// </summary>
        private ushort robustnessCount;
        private ushort generalQueryInterval;
        private ushort generalQueryResponseTimeout;
        private ushort generalQueryResponseWindow;
        private ushort startQueryCount;
        private ushort startQueryInterval;
        private ushort lastMemQueryCount;
        private ushort lastMemQueryInterval;
        private ushort lastMemQueryResponseWindow;
        private ushort rexmitCount;
        private ushort rexmitInterval;
        /// <summary>
        /// Flag set sent as two bytes: Pack casts it to ushort and Unpack casts a ushort back.
        /// </summary>
        private OltIgmpOptions optionBits;
        /// <summary>
        /// Both address fields are non-null after construction: the constructor creates them and
        /// the setters refuse null. Unpack depends on this because it fills these existing objects
        /// in place instead of creating new ones.
        /// </summary>
        private IpAddress proxyIPv4Addr;
        private Ipv6Address proxyIPv6Addr;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetOltIPMulticastDomainProxyProvisioningResponseBase"/> class.
        /// </summary>
        public GetOltIPMulticastDomainProxyProvisioningResponseBase()
        {
            // Every numeric field starts at zero; assigning the fields directly rather than
            // through the properties raises no PropertyChanged during construction.
            this.domainId = default(ushort);
            this.nniPortBitmap = default(uint);
            this.eponPortBitmap = default(uint);
            this.minBw = default(uint);
            this.maxBw = default(uint);
            this.defaultBw = default(uint);
            this.maxGroups = default(ushort);
            this.minGroups = default(ushort);
            this.robustnessCount = default(ushort);
            this.generalQueryInterval = default(ushort);
            this.generalQueryResponseTimeout = default(ushort);
            this.generalQueryResponseWindow = default(ushort);
            this.startQueryCount = default(ushort);
            this.startQueryInterval = default(ushort);
            this.lastMemQueryCount = default(ushort);
            this.lastMemQueryInterval = default(ushort);
            this.lastMemQueryResponseWindow = default(ushort);
            this.rexmitCount = default(ushort);
            this.rexmitInterval = default(ushort);
            this.optionBits = OltIgmpOptions.None;
            // The address objects must exist before Unpack runs, since Unpack calls Unpack on
            // them; without these lines a default-constructed message would fail on the address
            // fields and report a MessageUnpackException for ProxyIPv4Addr.
            this.proxyIPv4Addr = new IpAddress();
            this.proxyIPv6Addr = new Ipv6Address();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetOltIPMulticastDomainProxyProvisioningResponseBase"/> class.
        /// </summary>
        /// <param name="domainId">The domain ID.</param> 
        /// <param name="nniPortBitmap">The nniPortBitmap.</param> 
        /// <param name="eponPortBitmap">The eponPortBitmap.</param> 
        /// <param name="minBw">The minBw.</param> 
        /// <param name="maxBw">The maxBw.</param> 
        /// <param name="defaultBw">The defaultBw.</param> 
        /// <param name="maxGroups">The maxGroups.</param> 
        /// <param name="minGroups">The minGroups.</param> 
        /// <param name="robustnessCount">The robustnessCount.</param> 
        /// <param name="generalQueryInterval">The generalQueryInterval.</param> 
        /// <param name="generalQueryResponseTimeout">The generalQueryResponseTimeout.</param> 
        /// <param name="generalQueryResponseWindow">The generalQueryResponseWindow.</param> 
        /// <param name="startQueryCount">The startQueryCount.</param> 
        /// <param name="startQueryInterval">The startQueryInterval.</param> 
        /// <param name="lastMemQueryCount">The lastMemQueryCount.</param> 
        /// <param name="lastMemQueryInterval">The lastMemQueryInterval.</param> 
        /// <param name="lastMemQueryResponseWindow">The lastMemQueryResponseWindow.</param> 
        /// <param name="rexmitCount">The rexmitCount.</param> 
        /// <param name="rexmitInterval">The rexmitInterval.</param> 
        /// <param name="optionBits">The optionBits.</param> 
        /// <param name="proxyIPv4Addr">The proxyIPv4Addr.</param> 
        /// <param name="proxyIPv6Addr">The proxyIPv6Addr.</param> 
        public GetOltIPMulticastDomainProxyProvisioningResponseBase(ushort domainId, uint nniPortBitmap, uint eponPortBitmap, uint minBw, uint maxBw, uint defaultBw, ushort maxGroups, ushort minGroups, ushort robustnessCount, ushort generalQueryInterval, ushort generalQueryResponseTimeout, ushort generalQueryResponseWindow, ushort startQueryCount, ushort startQueryInterval, ushort lastMemQueryCount, ushort lastMemQueryInterval, ushort lastMemQueryResponseWindow, ushort rexmitCount, ushort rexmitInterval, OltIgmpOptions optionBits, IpAddress proxyIPv4Addr, Ipv6Address proxyIPv6Addr) : this()
        {
            // Chaining to this() first creates the address objects, then each value goes through
            // its property, so the setter rules apply here too, including the null refusal for the
            // two addresses. A value equal to the zero default raises no change event.
            this.DomainId = domainId;
            this.NniPortBitmap = nniPortBitmap;
            this.EponPortBitmap = eponPortBitmap;
            this.MinBw = minBw;
            this.MaxBw = maxBw;
            this.DefaultBw = defaultBw;
            this.MaxGroups = maxGroups;
            this.MinGroups = minGroups;
            this.RobustnessCount = robustnessCount;
            this.GeneralQueryInterval = generalQueryInterval;
            this.GeneralQueryResponseTimeout = generalQueryResponseTimeout;
            this.GeneralQueryResponseWindow = generalQueryResponseWindow;
            this.StartQueryCount = startQueryCount;
            this.StartQueryInterval = startQueryInterval;
            this.LastMemQueryCount = lastMemQueryCount;
            this.LastMemQueryInterval = lastMemQueryInterval;
            this.LastMemQueryResponseWindow = lastMemQueryResponseWindow;
            this.RexmitCount = rexmitCount;
            this.RexmitInterval = rexmitInterval;
            this.OptionBits = optionBits;
            // The caller's address objects are stored by reference, not copied; a later Unpack of
            // this message writes into them, so the caller sees those changes.
            this.ProxyIPv4Addr = proxyIPv4Addr;
            this.ProxyIPv6Addr = proxyIPv6Addr;
        }

        /// <summary>
        /// Every property below follows one pattern: the getter returns the field, and the setter
        /// returns early when the new value equals the current one, otherwise stores it and raises
        /// PropertyChanged with the property's name. The string passed must match the property name
        /// exactly or bound listeners will not update.
        /// </summary>
        public ushort DomainId
        {
            get { return domainId; }
            set
            {
                // Comparing with the current value first means setting 5 twice raises one event,
                // not two; Unpack and Clone go through these same setters, so unpacking values
                // identical to the current ones raises no events.
                if (value == this.DomainId) return;
                this.domainId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DomainId"));
            }
        }

        /// <summary>
        /// The equality check is on the whole 32-bit word, so changing any single bit counts as a
        /// change and raises the event.
        /// </summary>
        public uint NniPortBitmap
        {
            get { return nniPortBitmap; }
            set
            {
                if (value == this.NniPortBitmap) return;
                this.nniPortBitmap = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NniPortBitmap"));
            }
        }

        public uint EponPortBitmap
        {
            get { return eponPortBitmap; }
            set
            {
                if (value == this.EponPortBitmap) return;
                this.eponPortBitmap = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EponPortBitmap"));
            }
        }

        /// <summary>
        /// Accepts any uint; no ordering among the bandwidth values is enforced here.
        /// </summary>
        public uint MinBw
        {
            get { return minBw; }
            set
            {
                if (value == this.MinBw) return;
                this.minBw = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MinBw"));
            }
        }

        public uint MaxBw
        {
            get { return maxBw; }
            set
            {
                if (value == this.MaxBw) return;
                this.maxBw = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxBw"));
            }
        }

        public uint DefaultBw
        {
            get { return defaultBw; }
            set
            {
                if (value == this.DefaultBw) return;
                this.defaultBw = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DefaultBw"));
            }
        }

        /// <summary>
        /// Independent of MinGroups; setting either one never adjusts or checks the other.
        /// </summary>
        public ushort MaxGroups
        {
            get { return maxGroups; }
            set
            {
                if (value == this.MaxGroups) return;
                this.maxGroups = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxGroups"));
            }
        }

        public ushort MinGroups
        {
            get { return minGroups; }
            set
            {
                if (value == this.MinGroups) return;
                this.minGroups = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MinGroups"));
            }
        }

        public ushort RobustnessCount
        {
            get { return robustnessCount; }
            set
            {
                if (value == this.RobustnessCount) return;
                this.robustnessCount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RobustnessCount"));
            }
        }

        public ushort GeneralQueryInterval
        {
            get { return generalQueryInterval; }
            set
            {
                if (value == this.GeneralQueryInterval) return;
                this.generalQueryInterval = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GeneralQueryInterval"));
            }
        }

        public ushort GeneralQueryResponseTimeout
        {
            get { return generalQueryResponseTimeout; }
            set
            {
                if (value == this.GeneralQueryResponseTimeout) return;
                this.generalQueryResponseTimeout = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GeneralQueryResponseTimeout"));
            }
        }

        public ushort GeneralQueryResponseWindow
        {
            get { return generalQueryResponseWindow; }
            set
            {
                if (value == this.GeneralQueryResponseWindow) return;
                this.generalQueryResponseWindow = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GeneralQueryResponseWindow"));
            }
        }

        public ushort StartQueryCount
        {
            get { return startQueryCount; }
            set
            {
                if (value == this.StartQueryCount) return;
                this.startQueryCount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StartQueryCount"));
            }
        }

        public ushort StartQueryInterval
        {
            get { return startQueryInterval; }
            set
            {
                if (value == this.StartQueryInterval) return;
                this.startQueryInterval = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StartQueryInterval"));
            }
        }

        public ushort LastMemQueryCount
        {
            get { return lastMemQueryCount; }
            set
            {
                if (value == this.LastMemQueryCount) return;
                this.lastMemQueryCount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LastMemQueryCount"));
            }
        }

        public ushort LastMemQueryInterval
        {
            get { return lastMemQueryInterval; }
            set
            {
                if (value == this.LastMemQueryInterval) return;
                this.lastMemQueryInterval = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LastMemQueryInterval"));
            }
        }

        public ushort LastMemQueryResponseWindow
        {
            get { return lastMemQueryResponseWindow; }
            set
            {
                if (value == this.LastMemQueryResponseWindow) return;
                this.lastMemQueryResponseWindow = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LastMemQueryResponseWindow"));
            }
        }

        public ushort RexmitCount
        {
            get { return rexmitCount; }
            set
            {
                if (value == this.RexmitCount) return;
                this.rexmitCount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RexmitCount"));
            }
        }

        public ushort RexmitInterval
        {
            get { return rexmitInterval; }
            set
            {
                if (value == this.RexmitInterval) return;
                this.rexmitInterval = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RexmitInterval"));
            }
        }

        /// <summary>
        /// Enum comparison is by numeric value, so assigning the same combination of flags raises
        /// no event however the value was built.
        /// </summary>
        public OltIgmpOptions OptionBits
        {
            get { return optionBits; }
            set
            {
                if (value == this.OptionBits) return;
                this.optionBits = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OptionBits"));
            }
        }

        public IpAddress ProxyIPv4Addr
        {
            get { return proxyIPv4Addr; }
            set
            {
                if (value == this.ProxyIPv4Addr) return;
                // Null is refused so the field keeps its non-null state; Pack, Unpack, Equals and
                // Clone each call a member on this object with no null check of their own.
                if (value == null) throw new ArgumentNullException();
                this.proxyIPv4Addr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProxyIPv4Addr"));
            }
        }

        public Ipv6Address ProxyIPv6Addr
        {
            get { return proxyIPv6Addr; }
            set
            {
                if (value == this.ProxyIPv6Addr) return;
                // Same null rule as the IPv4 address, for the same reason: the serialization,
                // equality and clone code call into this object directly.
                if (value == null) throw new ArgumentNullException();
                this.proxyIPv6Addr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProxyIPv6Addr"));
            }
        }

         /// <summary>
         /// Compares every field in the Pack order and stops at the first difference. Only values
         /// are compared, not the runtime type, so a base instance and a response instance with the
         /// same values are equal through this method.
         /// </summary>
         public bool Equals(GetOltIPMulticastDomainProxyProvisioningResponseBase other)
        {
            // Casting to object makes the null test a plain reference check, unaffected by any ==
            // operator on the type.
            if ((object)other == null) return false;
            if (!this.DomainId.Equals(other.DomainId)) return false; 
            if (!this.NniPortBitmap.Equals(other.NniPortBitmap)) return false; 
            if (!this.EponPortBitmap.Equals(other.EponPortBitmap)) return false; 
            if (!this.MinBw.Equals(other.MinBw)) return false; 
            if (!this.MaxBw.Equals(other.MaxBw)) return false; 
            if (!this.DefaultBw.Equals(other.DefaultBw)) return false; 
            if (!this.MaxGroups.Equals(other.MaxGroups)) return false; 
            if (!this.MinGroups.Equals(other.MinGroups)) return false; 
            if (!this.RobustnessCount.Equals(other.RobustnessCount)) return false; 
            if (!this.GeneralQueryInterval.Equals(other.GeneralQueryInterval)) return false; 
            if (!this.GeneralQueryResponseTimeout.Equals(other.GeneralQueryResponseTimeout)) return false; 
            if (!this.GeneralQueryResponseWindow.Equals(other.GeneralQueryResponseWindow)) return false; 
            if (!this.StartQueryCount.Equals(other.StartQueryCount)) return false; 
            if (!this.StartQueryInterval.Equals(other.StartQueryInterval)) return false; 
            if (!this.LastMemQueryCount.Equals(other.LastMemQueryCount)) return false; 
            if (!this.LastMemQueryInterval.Equals(other.LastMemQueryInterval)) return false; 
            if (!this.LastMemQueryResponseWindow.Equals(other.LastMemQueryResponseWindow)) return false; 
            if (!this.RexmitCount.Equals(other.RexmitCount)) return false; 
            if (!this.RexmitInterval.Equals(other.RexmitInterval)) return false; 
            if (!this.OptionBits.Equals(other.OptionBits)) return false; 
            // Casting to object calls the virtual Equals(object), so the result depends on the
            // equality the address type provides; if it does not override Equals, two separate
            // objects holding the same address compare unequal.
            if (!((object)this.ProxyIPv4Addr).Equals((object)other.ProxyIPv4Addr)) return false; 
            if (!((object)this.ProxyIPv6Addr).Equals((object)other.ProxyIPv6Addr)) return false; 
            return true;
        }

        /// <summary>
        /// Writes the fields in the fixed order with BinaryWriter, which emits each integer
        /// little-endian; for example DomainId 0x0102 becomes the bytes 02 01. The reading side
        /// must expect exactly this order and these sizes.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            writer.Write(this.DomainId);
            writer.Write(this.NniPortBitmap);
            writer.Write(this.EponPortBitmap);
            writer.Write(this.MinBw);
            writer.Write(this.MaxBw);
            writer.Write(this.DefaultBw);
            writer.Write(this.MaxGroups);
            writer.Write(this.MinGroups);
            writer.Write(this.RobustnessCount);
            writer.Write(this.GeneralQueryInterval);
            writer.Write(this.GeneralQueryResponseTimeout);
            writer.Write(this.GeneralQueryResponseWindow);
            writer.Write(this.StartQueryCount);
            writer.Write(this.StartQueryInterval);
            writer.Write(this.LastMemQueryCount);
            writer.Write(this.LastMemQueryInterval);
            writer.Write(this.LastMemQueryResponseWindow);
            writer.Write(this.RexmitCount);
            writer.Write(this.RexmitInterval);
            // Cast so exactly two bytes go out, matching ReadUInt16 in Unpack and the UInt16
            // counted in GetByteLength.
            writer.Write((ushort)this.OptionBits);
            // The two addresses come last and write themselves; their byte count is whatever their
            // own Pack writes.
            this.ProxyIPv4Addr.Pack(writer);
            this.ProxyIPv6Addr.Pack(writer);
        }

        /// <summary>
        /// Reads the fields in the order Pack wrote them, each through its property setter, so a
        /// changed value raises PropertyChanged. Each read has its own try block so a failure, such
        /// as the end-of-stream error BinaryReader raises on short input, is reported as a
        /// MessageUnpackException naming the field; only the name is passed, so the original
        /// exception is not kept.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
        try
        {
            // Nothing is rolled back on failure: with only 10 bytes available, DomainId (2),
            // NniPortBitmap (4) and EponPortBitmap (4) are read and stored, then the MinBw read
            // fails and throws MessageUnpackException("MinBw"), leaving the object part-updated.
            this.DomainId = reader.ReadUInt16();
        }
        catch(Exception)
        {
           throw new MessageUnpackException("DomainId");
        }
        try
        {
            this.NniPortBitmap = reader.ReadUInt32();
        }
        catch(Exception)
        {
           throw new MessageUnpackException("NniPortBitmap");
        }
        try
        {
            this.EponPortBitmap = reader.ReadUInt32();
        }
        catch(Exception)
        {
           throw new MessageUnpackException("EponPortBitmap");
        }
        try
        {
            this.MinBw = reader.ReadUInt32();
        }
        catch(Exception)
        {
           throw new MessageUnpackException("MinBw");
        }
        try
        {
            this.MaxBw = reader.ReadUInt32();
        }
        catch(Exception)
        {
           throw new MessageUnpackException("MaxBw");
        }
        try
        {
            this.DefaultBw = reader.ReadUInt32();
        }
        catch(Exception)
        {
           throw new MessageUnpackException("DefaultBw");
        }
        try
        {
            this.MaxGroups = reader.ReadUInt16();
        }
        catch(Exception)
        {
           throw new MessageUnpackException("MaxGroups");
        }
        try
        {
            this.MinGroups = reader.ReadUInt16();
        }
        catch(Exception)
        {
           throw new MessageUnpackException("MinGroups");
        }
        try
        {
            this.RobustnessCount = reader.ReadUInt16();
        }
        catch(Exception)
        {
           throw new MessageUnpackException("RobustnessCount");
        }
        try
        {
            this.GeneralQueryInterval = reader.ReadUInt16();
        }
        catch(Exception)
        {
           throw new MessageUnpackException("GeneralQueryInterval");
        }
        try
        {
            this.GeneralQueryResponseTimeout = reader.ReadUInt16();
        }
        catch(Exception)
        {
           throw new MessageUnpackException("GeneralQueryResponseTimeout");
        }
        try
        {
            this.GeneralQueryResponseWindow = reader.ReadUInt16();
        }
        catch(Exception)
        {
           throw new MessageUnpackException("GeneralQueryResponseWindow");
        }
        try
        {
            this.StartQueryCount = reader.ReadUInt16();
        }
        catch(Exception)
        {
           throw new MessageUnpackException("StartQueryCount");
        }
        try
        {
            this.StartQueryInterval = reader.ReadUInt16();
        }
        catch(Exception)
        {
           throw new MessageUnpackException("StartQueryInterval");
        }
        try
        {
            this.LastMemQueryCount = reader.ReadUInt16();
        }
        catch(Exception)
        {
           throw new MessageUnpackException("LastMemQueryCount");
        }
        try
        {
            this.LastMemQueryInterval = reader.ReadUInt16();
        }
        catch(Exception)
        {
           throw new MessageUnpackException("LastMemQueryInterval");
        }
        try
        {
            this.LastMemQueryResponseWindow = reader.ReadUInt16();
        }
        catch(Exception)
        {
           throw new MessageUnpackException("LastMemQueryResponseWindow");
        }
        try
        {
            this.RexmitCount = reader.ReadUInt16();
        }
        catch(Exception)
        {
           throw new MessageUnpackException("RexmitCount");
        }
        try
        {
            this.RexmitInterval = reader.ReadUInt16();
        }
        catch(Exception)
        {
           throw new MessageUnpackException("RexmitInterval");
        }
        try
        {
            // The value is cast to the enum without being checked against the defined flags; no
            // error is raised for an unknown value.
            this.OptionBits = (OltIgmpOptions)reader.ReadUInt16();
        }
        catch(Exception)
        {
           throw new MessageUnpackException("OptionBits");
        }
        try
        {
            // The existing address object is filled in place, not replaced, so no PropertyChanged
            // is raised for ProxyIPv4Addr, and every holder of that object, such as a caller who
            // passed it to the constructor, sees the new address.
            this.ProxyIPv4Addr.Unpack(reader);
        }
        catch(Exception)
        {
           throw new MessageUnpackException("ProxyIPv4Addr");
        }
        try
        {
            // Read last, matching Pack; a stream that ends inside this address fails here after
            // every other field has already been updated.
            this.ProxyIPv6Addr.Unpack(reader);
        }
        catch(Exception)
        {
           throw new MessageUnpackException("ProxyIPv6Addr");
        }
        }

        /// <summary>
        /// Sums fixed sizes: one UInt16, five UInt32 values, then fourteen more UInt16 values,
        /// giving 15 × 2 + 5 × 4 = 50 bytes, plus 4 and 16 for the addresses, for 70 in all. It is
        /// virtual so a derived message with extra fields can add its own bytes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += sizeof(System.UInt16); // length of DomainId
            length += sizeof(System.UInt32); // length of NniPortBitmap
            length += sizeof(System.UInt32); // length of EponPortBitmap
            length += sizeof(System.UInt32); // length of MinBw
            length += sizeof(System.UInt32); // length of MaxBw
            length += sizeof(System.UInt32); // length of DefaultBw
            length += sizeof(System.UInt16); // length of MaxGroups
            length += sizeof(System.UInt16); // length of MinGroups
            length += sizeof(System.UInt16); // length of RobustnessCount
            length += sizeof(System.UInt16); // length of GeneralQueryInterval
            length += sizeof(System.UInt16); // length of GeneralQueryResponseTimeout
            length += sizeof(System.UInt16); // length of GeneralQueryResponseWindow
            length += sizeof(System.UInt16); // length of StartQueryCount
            length += sizeof(System.UInt16); // length of StartQueryInterval
            length += sizeof(System.UInt16); // length of LastMemQueryCount
            length += sizeof(System.UInt16); // length of LastMemQueryInterval
            length += sizeof(System.UInt16); // length of LastMemQueryResponseWindow
            length += sizeof(System.UInt16); // length of RexmitCount
            length += sizeof(System.UInt16); // length of RexmitInterval
            length += sizeof(System.UInt16); // length of OptionBits
            // Fixed constants rather than asked of the address objects, so the total stays right
            // only while their Pack writes four and sixteen bytes.
            length += 4; // length of ProxyIPv4Addr
            length += 16; // length of ProxyIPv6Addr
            return length;
        }
     }

    /// <summary>
    /// Use this response to get back the proxy provisioning for a multicast domain.
    /// </summary>
    public class GetOltIPMulticastDomainProxyProvisioningResponse : GetOltIPMulticastDomainProxyProvisioningResponseBase, IMessageResponse, System.ICloneable, System.IEquatable<GetOltIPMulticastDomainProxyProvisioningResponse>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetOltIPMulticastDomainProxyProvisioningResponse"/> class.
        /// </summary>
        public GetOltIPMulticastDomainProxyProvisioningResponse() : base()
        {
        }

        /// <summary>
        /// Explicit implementation, so the identifier is reached only through an IMessagePart
        /// reference, not on the class itself; every instance returns the same constant.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get
            {
                return 0x0150;
            }
        }

        /// <summary>
        /// Typed overload for this class; after the null test it defers to the base field-by-field
        /// comparison and adds no check of its own.
        /// </summary>
        public bool Equals(GetOltIPMulticastDomainProxyProvisioningResponse other)
        {
            if ((object)other == null) return false;
            return base.Equals(other);
        }

        /// <summary>
        /// Adds nothing to the base layout; the message body is exactly the 70 bytes the base
        /// writes.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Delegates fully, so the part-update and exception behaviour of the base Unpack applies
        /// unchanged.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Returns the base total, 70 bytes, since this class adds no fields.
        /// </summary>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// Builds a fresh instance and copies each value through the setters; the new object has no
        /// listeners yet, so the events raised along the way reach no one.
        /// </summary>
        public GetOltIPMulticastDomainProxyProvisioningResponse Clone()
        {
            GetOltIPMulticastDomainProxyProvisioningResponse clone = new GetOltIPMulticastDomainProxyProvisioningResponse();
            clone.DomainId = this.DomainId;
            clone.NniPortBitmap = this.NniPortBitmap;
            clone.EponPortBitmap = this.EponPortBitmap;
            clone.MinBw = this.MinBw;
            clone.MaxBw = this.MaxBw;
            clone.DefaultBw = this.DefaultBw;
            clone.MaxGroups = this.MaxGroups;
            clone.MinGroups = this.MinGroups;
            clone.RobustnessCount = this.RobustnessCount;
            clone.GeneralQueryInterval = this.GeneralQueryInterval;
            clone.GeneralQueryResponseTimeout = this.GeneralQueryResponseTimeout;
            clone.GeneralQueryResponseWindow = this.GeneralQueryResponseWindow;
            clone.StartQueryCount = this.StartQueryCount;
            clone.StartQueryInterval = this.StartQueryInterval;
            clone.LastMemQueryCount = this.LastMemQueryCount;
            clone.LastMemQueryInterval = this.LastMemQueryInterval;
            clone.LastMemQueryResponseWindow = this.LastMemQueryResponseWindow;
            clone.RexmitCount = this.RexmitCount;
            clone.RexmitInterval = this.RexmitInterval;
            clone.OptionBits = this.OptionBits;
            // The addresses are cloned rather than shared because Unpack writes into the address
            // objects in place; sharing them would let an Unpack on one message change the other's
            // addresses.
            clone.ProxyIPv4Addr = this.ProxyIPv4Addr.Clone();
            clone.ProxyIPv6Addr = this.ProxyIPv6Addr.Clone();
            return clone;

        }

        /// <summary>
        /// Satisfies ICloneable by returning the typed clone as object, so both paths give the same
        /// copy.
        /// </summary>
        object ICloneable.Clone()
        {
           return this.Clone();
        }

        /// <summary>
        /// Builds a new set request carrying every value of this response, field for field in the
        /// base order, through the request's own properties.
        /// </summary>
        public SetOltIPMulticastDomainProxyProvisioningRequest ToSetRequest()
        {
            SetOltIPMulticastDomainProxyProvisioningRequest request = new SetOltIPMulticastDomainProxyProvisioningRequest();
            request.DomainId = this.DomainId;
            request.NniPortBitmap = this.NniPortBitmap;
            request.EponPortBitmap = this.EponPortBitmap;
            request.MinBw = this.MinBw;
            request.MaxBw = this.MaxBw;
            request.DefaultBw = this.DefaultBw;
            request.MaxGroups = this.MaxGroups;
            request.MinGroups = this.MinGroups;
            request.RobustnessCount = this.RobustnessCount;
            request.GeneralQueryInterval = this.GeneralQueryInterval;
            request.GeneralQueryResponseTimeout = this.GeneralQueryResponseTimeout;
            request.GeneralQueryResponseWindow = this.GeneralQueryResponseWindow;
            request.StartQueryCount = this.StartQueryCount;
            request.StartQueryInterval = this.StartQueryInterval;
            request.LastMemQueryCount = this.LastMemQueryCount;
            request.LastMemQueryInterval = this.LastMemQueryInterval;
            request.LastMemQueryResponseWindow = this.LastMemQueryResponseWindow;
            request.RexmitCount = this.RexmitCount;
            request.RexmitInterval = this.RexmitInterval;
            request.OptionBits = this.OptionBits;
            // Addresses are cloned for the same reason as in Clone: the request and this response
            // must not share address objects that an Unpack could overwrite in place.
            request.ProxyIPv4Addr = this.ProxyIPv4Addr.Clone();
            request.ProxyIPv6Addr = this.ProxyIPv6Addr.Clone();
            return request;
        }
    }
}
