/*
 * Carries the full set of IP multicast domain proxy settings for one domain, keyed by a 16-bit
 * DomainId, as message 0x0152. Pack and Unpack write and read every field in one fixed order, and
 * GetByteLength counts the same layout. Send hands the request to OltCommunication.Send together
 * with an empty response object to receive the reply. SendResult then checks that the reply echoes
 * the same DomainId. Clone, ToGetResponse and ToSetRequest copy every field into a new message,
 * giving each its own copy of the two address objects.
 */
#pragma warning disable 1591

namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.IO;

    using Ixnedex.Host.Messages.Tip.Structures;
    using Ixnedex.Host.MessageFramework;
    using Utilities;
    using OltCommunicationLib;

    public sealed class DeleteOltIPMulticastDomainProxyProvisioningRequest : PackableBase, IMessageRequest, IHasByteLength, ICloneable, IEquatable<DeleteOltIPMulticastDomainProxyProvisioningRequest>
    {
        /// <summary>
        /// The only field that SendResult compares between request and reply, so it identifies the
        /// domain the message acts on.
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
        /// Held as the enum but sent on the wire as a 16-bit value, so every bit pattern read back
        /// is kept, including bits with no named enum member.
        /// </summary>
        private OltIgmpOptions optionBits;
        /// <summary>
        /// The two address fields are never null: the constructor creates them and the setters
        /// reject null. Pack, Unpack, Equals and Clone call into them without checking.
        /// </summary>
        private IpAddress proxyIPv4Addr;
        private Ipv6Address proxyIPv6Addr;

        /// <summary>
        /// Sets every number to zero, the options to None and both addresses to fresh objects, so a
        /// new instance can be packed at once without a null dereference.
        /// </summary>
        public DeleteOltIPMulticastDomainProxyProvisioningRequest()
        {
            this.domainId = 0;
            this.nniPortBitmap = 0;
            this.eponPortBitmap = 0;
            this.minBw = 0;
            this.maxBw = 0;
            this.defaultBw = 0;
            this.maxGroups = 0;
            this.minGroups = 0;
            this.robustnessCount = 0;
            this.generalQueryInterval = 0;
            this.generalQueryResponseTimeout = 0;
            this.generalQueryResponseWindow = 0;
            this.startQueryCount = 0;
            this.startQueryInterval = 0;
            this.lastMemQueryCount = 0;
            this.lastMemQueryInterval = 0;
            this.lastMemQueryResponseWindow = 0;
            this.rexmitCount = 0;
            this.rexmitInterval = 0;
            this.optionBits = OltIgmpOptions.None;
            this.proxyIPv4Addr = new IpAddress();
            this.proxyIPv6Addr = new Ipv6Address();
        }

        public ushort DomainId
        {
            get
            {
                return this.domainId;
            }

            set
            {
                this.domainId = value;
            }
        }

        public uint NniPortBitmap
        {
            get
            {
                return this.nniPortBitmap;
            }

            set
            {
                this.nniPortBitmap = value;
            }
        }

        public uint EponPortBitmap
        {
            get
            {
                return this.eponPortBitmap;
            }

            set
            {
                this.eponPortBitmap = value;
            }
        }

        public uint MinBw
        {
            get
            {
                return this.minBw;
            }

            set
            {
                this.minBw = value;
            }
        }

        public uint MaxBw
        {
            get
            {
                return this.maxBw;
            }

            set
            {
                this.maxBw = value;
            }
        }

        public uint DefaultBw
        {
            get
            {
                return this.defaultBw;
            }

            set
            {
                this.defaultBw = value;
            }
        }

        public ushort MaxGroups
        {
            get
            {
                return this.maxGroups;
            }

            set
            {
                this.maxGroups = value;
            }
        }

        public ushort MinGroups
        {
            get
            {
                return this.minGroups;
            }

            set
            {
                this.minGroups = value;
            }
        }

        public ushort RobustnessCount
        {
            get
            {
                return this.robustnessCount;
            }

            set
            {
                this.robustnessCount = value;
            }
        }

        public ushort GeneralQueryInterval
        {
            get
            {
                return this.generalQueryInterval;
            }

            set
            {
                this.generalQueryInterval = value;
            }
        }

        public ushort GeneralQueryResponseTimeout
        {
            get
            {
                return this.generalQueryResponseTimeout;
            }

            set
            {
                this.generalQueryResponseTimeout = value;
            }
        }

        public ushort GeneralQueryResponseWindow
        {
            get
            {
                return this.generalQueryResponseWindow;
            }

            set
            {
                this.generalQueryResponseWindow = value;
            }
        }

        public ushort StartQueryCount
        {
            get
            {
                return this.startQueryCount;
            }

            set
            {
                this.startQueryCount = value;
            }
        }

        public ushort StartQueryInterval
        {
            get
            {
                return this.startQueryInterval;
            }

            set
            {
                this.startQueryInterval = value;
            }
        }

        public ushort LastMemQueryCount
        {
            get
            {
                return this.lastMemQueryCount;
            }

            set
            {
                this.lastMemQueryCount = value;
            }
        }

        public ushort LastMemQueryInterval
        {
            get
            {
                return this.lastMemQueryInterval;
            }

            set
            {
                this.lastMemQueryInterval = value;
            }
        }

        public ushort LastMemQueryResponseWindow
        {
            get
            {
                return this.lastMemQueryResponseWindow;
            }

            set
            {
                this.lastMemQueryResponseWindow = value;
            }
        }

        public ushort RexmitCount
        {
            get
            {
                return this.rexmitCount;
            }

            set
            {
                this.rexmitCount = value;
            }
        }

        public ushort RexmitInterval
        {
            get
            {
                return this.rexmitInterval;
            }

            set
            {
                this.rexmitInterval = value;
            }
        }

        public OltIgmpOptions OptionBits
        {
            get
            {
                return this.optionBits;
            }

            set
            {
                this.optionBits = value;
            }
        }

        public IpAddress ProxyIPv4Addr
        {
            get
            {
                return this.proxyIPv4Addr;
            }

            // Throwing here keeps the non-null rule that Pack and Unpack depend on. The object
            // passed in is stored as given, not copied, so a later Unpack changes the caller's
            // object too.
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.proxyIPv4Addr = value;
            }
        }

        public Ipv6Address ProxyIPv6Addr
        {
            get
            {
                return this.proxyIPv6Addr;
            }

            // Same non-null rule as the IPv4 setter. The reference is stored as given, so the
            // caller and this message share one object.
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.proxyIPv6Addr = value;
            }
        }

        /// <summary>
        /// Explicit interface member, reachable only through IMessagePart. The paired response
        /// class returns the same ID 0x0152.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 0x0152;
            }
        }

        /// <summary>
        /// A new response object is created for each call as the target for the reply. The raw
        /// result is wrapped in SendResult, which may throw if the reply carries another DomainId.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new DeleteOltIPMulticastDomainProxyProvisioningResponse()));
        }

        /// <summary>
        /// Same as the plain overload, but passes a TimeSpan limit to OltCommunication.Send.
        /// </summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteOltIPMulticastDomainProxyProvisioningResponse(), timeout));
        }

        /// <summary>
        /// Same as the plain overload, with the limit given in milliseconds.
        /// </summary>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteOltIPMulticastDomainProxyProvisioningResponse(), timeoutMs));
        }

        /// <summary>
        /// Returns false for null. Otherwise it is true only when all 22 properties match, so two
        /// requests for the same domain with different settings are not equal.
        /// </summary>
        public bool Equals(DeleteOltIPMulticastDomainProxyProvisioningRequest other)
        {
            if (null == other)
            {
                return false;
            }

            // The numbers are compared by value, while the two addresses use their own Equals
            // implementations.
            return this.DomainId.Equals(other.DomainId) && this.NniPortBitmap.Equals(other.NniPortBitmap) && this.EponPortBitmap.Equals(other.EponPortBitmap) && this.MinBw.Equals(other.MinBw) && this.MaxBw.Equals(other.MaxBw) && this.DefaultBw.Equals(other.DefaultBw) && this.MaxGroups.Equals(other.MaxGroups) && this.MinGroups.Equals(other.MinGroups) && this.RobustnessCount.Equals(other.RobustnessCount) && this.GeneralQueryInterval.Equals(other.GeneralQueryInterval) && this.GeneralQueryResponseTimeout.Equals(other.GeneralQueryResponseTimeout) && this.GeneralQueryResponseWindow.Equals(other.GeneralQueryResponseWindow) && this.StartQueryCount.Equals(other.StartQueryCount) && this.StartQueryInterval.Equals(other.StartQueryInterval) && this.LastMemQueryCount.Equals(other.LastMemQueryCount) && this.LastMemQueryInterval.Equals(other.LastMemQueryInterval) && this.LastMemQueryResponseWindow.Equals(other.LastMemQueryResponseWindow) && this.RexmitCount.Equals(other.RexmitCount) && this.RexmitInterval.Equals(other.RexmitInterval) && this.OptionBits.Equals(other.OptionBits) && this.ProxyIPv4Addr.Equals(other.ProxyIPv4Addr) && this.ProxyIPv6Addr.Equals(other.ProxyIPv6Addr);
        }

        /// <summary>
        /// The field order here defines the wire layout. Unpack must read in exactly this order and
        /// GetByteLength must count the same sizes, or the peer reads shifted fields. BinaryWriter
        /// writes each number little-endian.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.domainId);
            writer.Write(this.nniPortBitmap);
            writer.Write(this.eponPortBitmap);
            writer.Write(this.minBw);
            writer.Write(this.maxBw);
            writer.Write(this.defaultBw);
            writer.Write(this.maxGroups);
            writer.Write(this.minGroups);
            writer.Write(this.robustnessCount);
            writer.Write(this.generalQueryInterval);
            writer.Write(this.generalQueryResponseTimeout);
            writer.Write(this.generalQueryResponseWindow);
            writer.Write(this.startQueryCount);
            writer.Write(this.startQueryInterval);
            writer.Write(this.lastMemQueryCount);
            writer.Write(this.lastMemQueryInterval);
            writer.Write(this.lastMemQueryResponseWindow);
            writer.Write(this.rexmitCount);
            writer.Write(this.rexmitInterval);
            // Narrowed to ushort so the options take two bytes, matching the ReadUInt16 in Unpack
            // and the ushort counted in GetByteLength.
            writer.Write((ushort)this.optionBits);
            // Each address writes its own bytes, IPv4 first and then IPv6, after the 46 bytes of
            // fixed-size fields.
            this.proxyIPv4Addr.Pack(writer);
            this.proxyIPv6Addr.Pack(writer);
        }

        /// <summary>
        /// Overwrites the fields in place in the Pack order. If the stream ends early, BinaryReader
        /// throws EndOfStreamException, and any fields already read keep their new values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.domainId = reader.ReadUInt16();
            this.nniPortBitmap = reader.ReadUInt32();
            this.eponPortBitmap = reader.ReadUInt32();
            this.minBw = reader.ReadUInt32();
            this.maxBw = reader.ReadUInt32();
            this.defaultBw = reader.ReadUInt32();
            this.maxGroups = reader.ReadUInt16();
            this.minGroups = reader.ReadUInt16();
            this.robustnessCount = reader.ReadUInt16();
            this.generalQueryInterval = reader.ReadUInt16();
            this.generalQueryResponseTimeout = reader.ReadUInt16();
            this.generalQueryResponseWindow = reader.ReadUInt16();
            this.startQueryCount = reader.ReadUInt16();
            this.startQueryInterval = reader.ReadUInt16();
            this.lastMemQueryCount = reader.ReadUInt16();
            this.lastMemQueryInterval = reader.ReadUInt16();
            this.lastMemQueryResponseWindow = reader.ReadUInt16();
            this.rexmitCount = reader.ReadUInt16();
            this.rexmitInterval = reader.ReadUInt16();
            // The value read is cast without any check, so unknown bits end up in OptionBits
            // unchanged.
            this.optionBits = (OltIgmpOptions)reader.ReadUInt16();
            // Both addresses are refilled in place rather than replaced, so any reference obtained
            // earlier from ProxyIPv4Addr or ProxyIPv6Addr sees the new values.
            this.proxyIPv4Addr.Unpack(reader);
            this.proxyIPv6Addr.Unpack(reader);
        }

        /// <summary>
        /// Sums the sizes in Pack order: 2 for DomainId, 5 × 4 = 20 for the bitmaps and bandwidths,
        /// 14 × 2 = 28 for the thirteen counters plus OptionBits, then 4 and 16 for the addresses,
        /// giving 70. The total holds only while the address Pack methods write 4 and 16 bytes.
        /// </summary>
        public int GetByteLength()
        {
            var result = 0;
            result += sizeof(ushort);
            result += sizeof(uint);
            result += sizeof(uint);
            result += sizeof(uint);
            result += sizeof(uint);
            result += sizeof(uint);
            result += sizeof(ushort);
            result += sizeof(ushort);
            result += sizeof(ushort);
            result += sizeof(ushort);
            result += sizeof(ushort);
            result += sizeof(ushort);
            result += sizeof(ushort);
            result += sizeof(ushort);
            result += sizeof(ushort);
            result += sizeof(ushort);
            result += sizeof(ushort);
            result += sizeof(ushort);
            result += sizeof(ushort);
            result += sizeof(ushort);
            // Size counted for the IPv4 proxy address.
            result += sizeof(uint);
            // Size counted for the IPv6 proxy address.
            result += 16;
            return result;
        }

        /// <summary>
        /// The numbers are copied by value, and each address gets its own Clone. Changing an
        /// address on the copy, or unpacking into it, leaves this instance untouched.
        /// </summary>
        public DeleteOltIPMulticastDomainProxyProvisioningRequest Clone()
        {
            DeleteOltIPMulticastDomainProxyProvisioningRequest result = new DeleteOltIPMulticastDomainProxyProvisioningRequest();
            result.DomainId = this.DomainId;
            result.NniPortBitmap = this.NniPortBitmap;
            result.EponPortBitmap = this.EponPortBitmap;
            result.MinBw = this.MinBw;
            result.MaxBw = this.MaxBw;
            result.DefaultBw = this.DefaultBw;
            result.MaxGroups = this.MaxGroups;
            result.MinGroups = this.MinGroups;
            result.RobustnessCount = this.RobustnessCount;
            result.GeneralQueryInterval = this.GeneralQueryInterval;
            result.GeneralQueryResponseTimeout = this.GeneralQueryResponseTimeout;
            result.GeneralQueryResponseWindow = this.GeneralQueryResponseWindow;
            result.StartQueryCount = this.StartQueryCount;
            result.StartQueryInterval = this.StartQueryInterval;
            result.LastMemQueryCount = this.LastMemQueryCount;
            result.LastMemQueryInterval = this.LastMemQueryInterval;
            result.LastMemQueryResponseWindow = this.LastMemQueryResponseWindow;
            result.RexmitCount = this.RexmitCount;
            result.RexmitInterval = this.RexmitInterval;
            result.OptionBits = this.OptionBits;
            result.ProxyIPv4Addr = this.ProxyIPv4Addr.Clone();
            result.ProxyIPv6Addr = this.ProxyIPv6Addr.Clone();
            return result;
        }

        /// <summary>
        /// Lets the copy be made through ICloneable, at the cost of returning object instead of the
        /// concrete type.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Builds a Get response holding the same 22 values, with the addresses cloned so the two
        /// messages share no mutable state.
        /// </summary>
        public GetOltIPMulticastDomainProxyProvisioningResponse ToGetResponse()
        {
            GetOltIPMulticastDomainProxyProvisioningResponse result = new GetOltIPMulticastDomainProxyProvisioningResponse();
            result.DomainId = this.DomainId;
            result.NniPortBitmap = this.NniPortBitmap;
            result.EponPortBitmap = this.EponPortBitmap;
            result.MinBw = this.MinBw;
            result.MaxBw = this.MaxBw;
            result.DefaultBw = this.DefaultBw;
            result.MaxGroups = this.MaxGroups;
            result.MinGroups = this.MinGroups;
            result.RobustnessCount = this.RobustnessCount;
            result.GeneralQueryInterval = this.GeneralQueryInterval;
            result.GeneralQueryResponseTimeout = this.GeneralQueryResponseTimeout;
            result.GeneralQueryResponseWindow = this.GeneralQueryResponseWindow;
            result.StartQueryCount = this.StartQueryCount;
            result.StartQueryInterval = this.StartQueryInterval;
            result.LastMemQueryCount = this.LastMemQueryCount;
            result.LastMemQueryInterval = this.LastMemQueryInterval;
            result.LastMemQueryResponseWindow = this.LastMemQueryResponseWindow;
            result.RexmitCount = this.RexmitCount;
            result.RexmitInterval = this.RexmitInterval;
            result.OptionBits = this.OptionBits;
            result.ProxyIPv4Addr = this.ProxyIPv4Addr.Clone();
            result.ProxyIPv6Addr = this.ProxyIPv6Addr.Clone();
            return result;
        }

        /// <summary>
        /// Builds a Set request from the same values, with the addresses cloned. Later changes to
        /// either message do not affect the other.
        /// </summary>
        public SetOltIPMulticastDomainProxyProvisioningRequest ToSetRequest()
        {
            SetOltIPMulticastDomainProxyProvisioningRequest result = new SetOltIPMulticastDomainProxyProvisioningRequest();
            result.DomainId = this.DomainId;
            result.NniPortBitmap = this.NniPortBitmap;
            result.EponPortBitmap = this.EponPortBitmap;
            result.MinBw = this.MinBw;
            result.MaxBw = this.MaxBw;
            result.DefaultBw = this.DefaultBw;
            result.MaxGroups = this.MaxGroups;
            result.MinGroups = this.MinGroups;
            result.RobustnessCount = this.RobustnessCount;
            result.GeneralQueryInterval = this.GeneralQueryInterval;
            result.GeneralQueryResponseTimeout = this.GeneralQueryResponseTimeout;
            result.GeneralQueryResponseWindow = this.GeneralQueryResponseWindow;
            result.StartQueryCount = this.StartQueryCount;
            result.StartQueryInterval = this.StartQueryInterval;
            result.LastMemQueryCount = this.LastMemQueryCount;
            result.LastMemQueryInterval = this.LastMemQueryInterval;
            result.LastMemQueryResponseWindow = this.LastMemQueryResponseWindow;
            result.RexmitCount = this.RexmitCount;
            result.RexmitInterval = this.RexmitInterval;
            result.OptionBits = this.OptionBits;
            result.ProxyIPv4Addr = this.ProxyIPv4Addr.Clone();
            result.ProxyIPv6Addr = this.ProxyIPv6Addr.Clone();
            return result;
        }

        /// <summary>
        /// Exposes the request and reply as their concrete types, and checks during construction
        /// that the reply belongs to the domain that was asked for.
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // The check runs only on success, because a failed send may carry no usable reply.
                if (this.IsSuccess)
                {
                    // For example, a request for DomainId 5 that gets a reply with DomainId 7
                    // throws with the text "DomainId value was 5, is now 7". The caller then
                    // receives the exception instead of a SendResult.
                    if (!this.Request.DomainId.Equals(this.Response.DomainId))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! DomainId value was {0}, is now {1}", this.Request.DomainId, this.Response.DomainId));
                    }

                }
            }

            public new DeleteOltIPMulticastDomainProxyProvisioningRequest Request
            {
                get
                {
                    // The cast holds because Send always passes this request type to
                    // OltCommunication.Send.
                    return (DeleteOltIPMulticastDomainProxyProvisioningRequest)base.Request;
                }
            }

            public new DeleteOltIPMulticastDomainProxyProvisioningResponse Response
            {
                get
                {
                    // The cast holds because each Send overload supplies a
                    // DeleteOltIPMulticastDomainProxyProvisioningResponse as the reply object.
                    return (DeleteOltIPMulticastDomainProxyProvisioningResponse)base.Response;
                }
            }
        }

    }
}

#pragma warning restore 1591
