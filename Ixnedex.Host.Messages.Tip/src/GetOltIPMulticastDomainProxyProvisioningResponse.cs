/*
 * Holds one multicast domain proxy provisioning record from an OLT query and converts it to and
 * from bytes. Pack writes the fields in declaration order through BinaryWriter, Unpack reads them
 * back in the same order, and GetByteLength sums the same widths to 70 bytes, so these three must
 * change together. The constructor creates both address objects and their setters refuse null,
 * which lets Pack, Unpack, Equals and Clone call into them without checks. Clone, ToSetRequest and
 * ToDeleteRequest copy every field and give each copy its own address objects.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Sealed, so no subclass can extend the wire layout that Pack and Unpack define. The class is
    /// a packable body and a message response, with value equality over every field.
    /// </summary>
    public sealed class GetOltIPMulticastDomainProxyProvisioningResponse :
        PackableBase,
        IMessageResponse,
        IEquatable<GetOltIPMulticastDomainProxyProvisioningResponse>
    {
        #region Member Variables/Property Backers

        /// <summary>
        /// Backing fields carry no checks. The ushort fields go out as two bytes and the uint
        /// fields as four, so any value of their type packs without a range error.
        /// </summary>
        private ushort domainId;

        private uint nniPortBitmap;

        private uint eponPortBitmap;

        private uint minBw;

        private uint maxBw;

        private uint defaultBw;

        private ushort maxGroups;

        private ushort minGroups;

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
        /// Kept as the enum but sent as a ushort, so Pack and Unpack cast it in both directions.
        /// </summary>
        private OltIgmpOptions optionBits;

        /// <summary>
        /// Never null after construction, because the constructor fills both address fields and the
        /// property setters reject null.
        /// </summary>
        private IpAddress proxyIPv4Addr;

        private Ipv6Address proxyIPv6Addr;

        #endregion

        /// <summary>
        /// Every property is reset through its setter. The numeric fields already default to zero,
        /// but the two address objects must be created here. Pack, Unpack, Equals and Clone
        /// dereference them with no null check, and Unpack fills the existing objects instead of
        /// assigning new ones.
        /// </summary>
        public GetOltIPMulticastDomainProxyProvisioningResponse()
        {
            DomainId = 0;
            NniPortBitmap = 0;
            EponPortBitmap = 0;
            MinBw = 0;
            MaxBw = 0;
            DefaultBw = 0;
            MaxGroups = 0;
            MinGroups = 0;
            RobustnessCount = 0;
            GeneralQueryInterval = 0;
            GeneralQueryResponseTimeout = 0;
            GeneralQueryResponseWindow = 0;
            StartQueryCount = 0;
            StartQueryInterval = 0;
            LastMemQueryCount = 0;
            LastMemQueryInterval = 0;
            LastMemQueryResponseWindow = 0;
            RexmitCount = 0;
            RexmitInterval = 0;
            OptionBits = OltIgmpOptions.None;
            ProxyIPv4Addr = new IpAddress();
            ProxyIPv6Addr = new Ipv6Address();
        }

        #region Public Accessor Properties, indexors etc.

        public ushort DomainId
        {
            get { return domainId; }

            set { domainId = value; }
        }

        /// <summary>
        /// Stored and packed as a full 32-bit value, with no check on which bits are set.
        /// </summary>
        public uint NniPortBitmap
        {
            get { return nniPortBitmap; }

            set { nniPortBitmap = value; }
        }

        public uint EponPortBitmap
        {
            get { return eponPortBitmap; }

            set { eponPortBitmap = value; }
        }

        /// <summary>
        /// No relation among MinBw, MaxBw and DefaultBw is enforced. A minimum above the maximum is
        /// stored, packed and unpacked unchanged.
        /// </summary>
        public uint MinBw
        {
            get { return minBw; }

            set { minBw = value; }
        }

        public uint MaxBw
        {
            get { return maxBw; }

            set { maxBw = value; }
        }

        public uint DefaultBw
        {
            get { return defaultBw; }

            set { defaultBw = value; }
        }

        public ushort MaxGroups
        {
            get { return maxGroups; }

            set { maxGroups = value; }
        }

        /// <summary>
        /// As with the bandwidth fields, MinGroups may exceed MaxGroups without any error here.
        /// </summary>
        public ushort MinGroups
        {
            get { return minGroups; }

            set { minGroups = value; }
        }

        public ushort RobustnessCount
        {
            get { return robustnessCount; }

            set { robustnessCount = value; }
        }

        public ushort GeneralQueryInterval
        {
            get { return generalQueryInterval; }

            set { generalQueryInterval = value; }
        }

        public ushort GeneralQueryResponseTimeout
        {
            get { return generalQueryResponseTimeout; }

            set { generalQueryResponseTimeout = value; }
        }

        public ushort GeneralQueryResponseWindow
        {
            get { return generalQueryResponseWindow; }

            set { generalQueryResponseWindow = value; }
        }

        public ushort StartQueryCount
        {
            get { return startQueryCount; }

            set { startQueryCount = value; }
        }

        public ushort StartQueryInterval
        {
            get { return startQueryInterval; }

            set { startQueryInterval = value; }
        }

        public ushort LastMemQueryCount
        {
            get { return lastMemQueryCount; }

            set { lastMemQueryCount = value; }
        }

        public ushort LastMemQueryInterval
        {
            get { return lastMemQueryInterval; }

            set { lastMemQueryInterval = value; }
        }

        public ushort LastMemQueryResponseWindow
        {
            get { return lastMemQueryResponseWindow; }

            set { lastMemQueryResponseWindow = value; }
        }

        public ushort RexmitCount
        {
            get { return rexmitCount; }

            set { rexmitCount = value; }
        }

        public ushort RexmitInterval
        {
            get { return rexmitInterval; }

            set { rexmitInterval = value; }
        }

        public OltIgmpOptions OptionBits
        {
            get { return optionBits; }

            set { optionBits = value; }
        }

        /// <summary>
        /// Throws ArgumentNullException with no parameter name when given null. This keeps the rule
        /// that both addresses exist for the object's whole life. To clear an address, assign a new
        /// empty IpAddress.
        /// </summary>
        public IpAddress ProxyIPv4Addr
        {
            get { return proxyIPv4Addr; }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                proxyIPv4Addr = value;
            }
        }

        /// <summary>
        /// Same null rule as ProxyIPv4Addr, for the same reason: Pack, Unpack, Equals, Clone and
        /// the request conversions all call into this object.
        /// </summary>
        public Ipv6Address ProxyIPv6Addr
        {
            get { return proxyIPv6Addr; }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                proxyIPv6Addr = value;
            }
        }

        #endregion

        #region IMessagePart Members

        /// <summary>
        /// Explicit implementation, so this constant is reachable only through an IMessagePart
        /// reference. It is the same for every instance, and Pack does not write it, so it is not
        /// counted by GetByteLength.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 336; }
        }

        #endregion

        #region IEquatable<GetOltIPMulticastDomainProxyProvisioningResponse> Members

        /// <summary>
        /// Compares every field in the order Pack writes them and returns false at the first
        /// mismatch. For example, a different DomainId is decided after one comparison. A null
        /// argument gives false rather than throwing. The addresses are compared with their own
        /// Equals, so their part of the result depends on how those types define equality.
        /// </summary>
        public bool Equals(GetOltIPMulticastDomainProxyProvisioningResponse other)
        {
            if (other == null)
            {
                return false;
            }

            if (DomainId.Equals(other.DomainId))
            {
                if (NniPortBitmap.Equals(other.NniPortBitmap))
                {
                    if (EponPortBitmap.Equals(other.EponPortBitmap))
                    {
                        if (MinBw.Equals(other.MinBw))
                        {
                            if (MaxBw.Equals(other.MaxBw))
                            {
                                if (DefaultBw.Equals(other.DefaultBw))
                                {
                                    if (MaxGroups.Equals(other.MaxGroups))
                                    {
                                        if (MinGroups.Equals(other.MinGroups))
                                        {
                                            if (RobustnessCount.Equals(other.RobustnessCount))
                                            {
                                                if (GeneralQueryInterval.Equals(other.GeneralQueryInterval))
                                                {
                                                    if (GeneralQueryResponseTimeout.Equals(other.GeneralQueryResponseTimeout))
                                                    {
                                                        if (GeneralQueryResponseWindow.Equals(other.GeneralQueryResponseWindow))
                                                        {
                                                            if (StartQueryCount.Equals(other.StartQueryCount))
                                                            {
                                                                if (StartQueryInterval.Equals(other.StartQueryInterval))
                                                                {
                                                                    if (LastMemQueryCount.Equals(other.LastMemQueryCount))
                                                                    {
                                                                        if (LastMemQueryInterval.Equals(other.LastMemQueryInterval))
                                                                        {
                                                                            if (LastMemQueryResponseWindow.Equals(other.LastMemQueryResponseWindow))
                                                                            {
                                                                                if (RexmitCount.Equals(other.RexmitCount))
                                                                                {
                                                                                    if (RexmitInterval.Equals(other.RexmitInterval))
                                                                                    {
                                                                                        // Compares the enum values numerically. Two
                                                                                        // responses with the same option bits are equal even
                                                                                        // when those bits match no named member of
                                                                                        // OltIgmpOptions.
                                                                                        if (OptionBits.Equals(other.OptionBits))
                                                                                        {
                                                                                            if (ProxyIPv4Addr.Equals(other.ProxyIPv4Addr))
                                                                                            {
                                                                                                return
                                                                                                    ProxyIPv6Addr.Equals(other.ProxyIPv6Addr);
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Writes only the body, with no length prefix and no message ID, so the reader must
        /// already know the layout. BinaryWriter stores multi-byte integers little-endian: a
        /// DomainId of 0x0102 becomes the bytes 02 01. This order is the wire contract and must
        /// match Unpack and GetByteLength line for line.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(DomainId);
            writer.Write(NniPortBitmap);
            writer.Write(EponPortBitmap);
            writer.Write(MinBw);
            writer.Write(MaxBw);
            writer.Write(DefaultBw);
            writer.Write(MaxGroups);
            writer.Write(MinGroups);
            writer.Write(RobustnessCount);
            writer.Write(GeneralQueryInterval);
            writer.Write(GeneralQueryResponseTimeout);
            writer.Write(GeneralQueryResponseWindow);
            writer.Write(StartQueryCount);
            writer.Write(StartQueryInterval);
            writer.Write(LastMemQueryCount);
            writer.Write(LastMemQueryInterval);
            writer.Write(LastMemQueryResponseWindow);
            writer.Write(RexmitCount);
            writer.Write(RexmitInterval);
            // The enum is narrowed to two bytes here, and Unpack widens it back with the matching
            // cast.
            writer.Write((ushort) OptionBits);
            // The addresses come last, after the 50 bytes of scalar fields, and each address
            // object writes itself.
            ProxyIPv4Addr.Pack(writer);
            ProxyIPv6Addr.Pack(writer);
        }

        /// <summary>
        /// Reads fields in exactly the order Pack wrote them and assigns each one through its
        /// setter. If the stream ends early, BinaryReader throws EndOfStreamException. The fields
        /// read before that point keep their new values, so a failed Unpack leaves the object
        /// partly overwritten.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            DomainId = reader.ReadUInt16();
            NniPortBitmap = reader.ReadUInt32();
            EponPortBitmap = reader.ReadUInt32();
            MinBw = reader.ReadUInt32();
            MaxBw = reader.ReadUInt32();
            DefaultBw = reader.ReadUInt32();
            MaxGroups = reader.ReadUInt16();
            MinGroups = reader.ReadUInt16();
            RobustnessCount = reader.ReadUInt16();
            GeneralQueryInterval = reader.ReadUInt16();
            GeneralQueryResponseTimeout = reader.ReadUInt16();
            GeneralQueryResponseWindow = reader.ReadUInt16();
            StartQueryCount = reader.ReadUInt16();
            StartQueryInterval = reader.ReadUInt16();
            LastMemQueryCount = reader.ReadUInt16();
            LastMemQueryInterval = reader.ReadUInt16();
            LastMemQueryResponseWindow = reader.ReadUInt16();
            RexmitCount = reader.ReadUInt16();
            RexmitInterval = reader.ReadUInt16();
            // Any ushort is accepted, including values with no named OltIgmpOptions member,
            // because a C# enum cast does not check membership.
            OptionBits = (OltIgmpOptions)reader.ReadUInt16();
            // Fills the existing address objects through their own Unpack instead of assigning new
            // ones. This is why the constructor must create them before any call here.
            ProxyIPv4Addr.Unpack(reader);
            ProxyIPv6Addr.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Returns a constant by summing field widths in Pack order. One ushort and five uints give
        /// 2 + 20 = 22. Thirteen more ushorts add 26, for 48. The option bits add 2, for 50. The
        /// addresses add 4 + 16, for a total of 70. It never looks at the address objects, so it
        /// matches Pack only while they write those fixed sizes.
        /// </summary>
        public int GetByteLength()
        {
            int size = 0;
            size += sizeof(ushort);    //Telling us the domain ID
            size += sizeof(uint);      //A bitmap of NNI ports
            size += sizeof(uint);      //A bitmap of EPON ports
            size += sizeof(uint);      //Telling us the minimum bandwidth
            size += sizeof(uint);      //Telling us the maximum bandwidth
            size += sizeof(uint);      //Telling us the default bandwidth
            size += sizeof(ushort);    //Telling us the maximum number of groups
            size += sizeof(ushort);    //Telling us the minimum number of groups
            size += sizeof(ushort);    //Telling us the robustness count
            size += sizeof(ushort);    //Telling us the general query interval
            size += sizeof(ushort);    //Telling us the general query response timeout
            size += sizeof(ushort);    //Telling us the general query response window
            size += sizeof(ushort);    //Telling us the start query count
            size += sizeof(ushort);    //Telling us the start query interval
            size += sizeof(ushort);    //Telling us the last member query count
            size += sizeof(ushort);    //Telling us the last member query interval
            size += sizeof(ushort);    //Telling us the last member query response window
            size += sizeof(ushort);    //Telling us the retransmission count
            size += sizeof(ushort);    //Telling us the retransmission interval
            size += sizeof(ushort);     //Telling us the option bits
            size += sizeof(uint);      //Telling us the IPv4 Address
            size += (sizeof(uint) * 4);  //Telling us the IPv6 Address

            return size;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Builds a new instance and copies each scalar field by value. The address fields get
        /// their own clones, so changing an address on the copy leaves this object unchanged.
        /// </summary>
        public GetOltIPMulticastDomainProxyProvisioningResponse Clone()
        {
            GetOltIPMulticastDomainProxyProvisioningResponse clone = new GetOltIPMulticastDomainProxyProvisioningResponse();

            clone.DomainId = DomainId;
            clone.NniPortBitmap = NniPortBitmap;
            clone.EponPortBitmap = EponPortBitmap;
            clone.MinBw = MinBw;
            clone.MaxBw = MaxBw;
            clone.DefaultBw = DefaultBw;
            clone.MaxGroups = MaxGroups;
            clone.MinGroups = MinGroups;
            clone.RobustnessCount = RobustnessCount;
            clone.GeneralQueryInterval = GeneralQueryInterval;
            clone.GeneralQueryResponseTimeout = GeneralQueryResponseTimeout;
            clone.GeneralQueryResponseWindow = GeneralQueryResponseWindow;
            clone.StartQueryCount = StartQueryCount;
            clone.StartQueryInterval = StartQueryInterval;
            clone.LastMemQueryCount = LastMemQueryCount;
            clone.LastMemQueryInterval = LastMemQueryInterval;
            clone.LastMemQueryResponseWindow = LastMemQueryResponseWindow;
            clone.RexmitCount = RexmitCount;
            clone.RexmitInterval = RexmitInterval;
            clone.OptionBits = OptionBits;
            clone.ProxyIPv4Addr = ProxyIPv4Addr.Clone();
            clone.ProxyIPv6Addr = ProxyIPv6Addr.Clone();

            return clone;
        }

        #region ICloneable Members

        /// <summary>
        /// Explicit ICloneable member that forwards to the typed Clone. Callers using the interface
        /// get the same deep copy, returned as object.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #endregion

        #region public methods

        /// <summary>
        /// Copies every field into a new set request, cloning the addresses. The returned request
        /// can then be edited and sent without changing this response.
        /// </summary>
        public SetOltIPMulticastDomainProxyProvisioningRequest ToSetRequest()
        {
            SetOltIPMulticastDomainProxyProvisioningRequest set = new SetOltIPMulticastDomainProxyProvisioningRequest();

            set.DomainId = DomainId;
            set.NniPortBitmap = NniPortBitmap;
            set.EponPortBitmap = EponPortBitmap;
            set.MinBw = MinBw;
            set.MaxBw = MaxBw;
            set.DefaultBw = DefaultBw;
            set.MaxGroups = MaxGroups;
            set.MinGroups = MinGroups;
            set.RobustnessCount = RobustnessCount;
            set.GeneralQueryInterval = GeneralQueryInterval;
            set.GeneralQueryResponseTimeout = GeneralQueryResponseTimeout;
            set.GeneralQueryResponseWindow = GeneralQueryResponseWindow;
            set.StartQueryCount = StartQueryCount;
            set.StartQueryInterval = StartQueryInterval;
            set.LastMemQueryCount = LastMemQueryCount;
            set.LastMemQueryInterval = LastMemQueryInterval;
            set.LastMemQueryResponseWindow = LastMemQueryResponseWindow;
            set.RexmitCount = RexmitCount;
            set.RexmitInterval = RexmitInterval;
            set.OptionBits = OptionBits;
            set.ProxyIPv4Addr = ProxyIPv4Addr.Clone();
            set.ProxyIPv6Addr = ProxyIPv6Addr.Clone();

            return set;
        }

        /// <summary>
        /// Builds a delete request from the same full field set as ToSetRequest, not just DomainId.
        /// A field added to this class must also be added to Equals, Pack, Unpack, GetByteLength,
        /// Clone and both conversion methods, or copies and round trips will silently drop it.
        /// </summary>
        public DeleteOltIPMulticastDomainProxyProvisioningRequest ToDeleteRequest()
        {
            DeleteOltIPMulticastDomainProxyProvisioningRequest delete = new DeleteOltIPMulticastDomainProxyProvisioningRequest();

            delete.DomainId = DomainId;
            delete.NniPortBitmap = NniPortBitmap;
            delete.EponPortBitmap = EponPortBitmap;
            delete.MinBw = MinBw;
            delete.MaxBw = MaxBw;
            delete.DefaultBw = DefaultBw;
            delete.MaxGroups = MaxGroups;
            delete.MinGroups = MinGroups;
            delete.RobustnessCount = RobustnessCount;
            delete.GeneralQueryInterval = GeneralQueryInterval;
            delete.GeneralQueryResponseTimeout = GeneralQueryResponseTimeout;
            delete.GeneralQueryResponseWindow = GeneralQueryResponseWindow;
            delete.StartQueryCount = StartQueryCount;
            delete.StartQueryInterval = StartQueryInterval;
            delete.LastMemQueryCount = LastMemQueryCount;
            delete.LastMemQueryInterval = LastMemQueryInterval;
            delete.LastMemQueryResponseWindow = LastMemQueryResponseWindow;
            delete.RexmitCount = RexmitCount;
            delete.RexmitInterval = RexmitInterval;
            delete.OptionBits = OptionBits;
            delete.ProxyIPv4Addr = ProxyIPv4Addr.Clone();
            delete.ProxyIPv6Addr = ProxyIPv6Addr.Clone();

            return delete;
        }

        #endregion
    }
}
