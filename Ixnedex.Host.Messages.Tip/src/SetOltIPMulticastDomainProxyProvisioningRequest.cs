/*
 * Models one request message that carries multicast domain proxy settings: a domain ID, two port
 * bitmaps, three bandwidth values, group limits, query and retransmit timings, option bits and one
 * IPv4 and one IPv6 proxy address. Pack and Unpack write and read the fields in one fixed order,
 * and GetByteLength counts the same fields to give 70 bytes. Send hands the request and a new
 * SetOltIPMulticastDomainProxyProvisioningResponse to an OLT connection. The nested SendResult
 * then checks that a successful reply echoes the same DomainId. Clone, ToGetResponse and
 * ToDeleteRequest copy every field into a new object and pass both addresses through their own
 * Clone.
 */
using System;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

using System.Diagnostics;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    // Request class declaration
    public sealed class SetOltIPMulticastDomainProxyProvisioningRequest : PackableBase, IMessageRequest, IHasByteLength, ICloneable, IEquatable<SetOltIPMulticastDomainProxyProvisioningRequest>
    {
        /// <summary>
        /// Key field of the request: it is written first on the wire, and SendResult compares it
        /// with the DomainId of the response to match a reply to its request.
        /// </summary>
        private UInt16 domainId;
        /// <summary>
        /// Bitmap value kept as a raw UInt32; nothing in this class checks which bits are set.
        /// </summary>
        private UInt32 nniPortBitmap;
        private UInt32 eponPortBitmap;
        private UInt32 minBw;
        private UInt32 maxBw;
        private UInt32 defaultBw;
        private UInt16 maxGroups;
        private UInt16 minGroups;
        private UInt16 robustnessCount;
        private UInt16 generalQueryInterval;
        private UInt16 generalQueryResponseTimeout;
        private UInt16 generalQueryResponseWindow;
        private UInt16 startQueryCount;
        private UInt16 startQueryInterval;
        private UInt16 lastMemQueryCount;
        private UInt16 lastMemQueryInterval;
        private UInt16 lastMemQueryResponseWindow;
        private UInt16 rexmitCount;
        private UInt16 rexmitInterval;
        /// <summary>
        /// Stored as the enum, but Pack and Unpack move it as a UInt16, so it takes two bytes on
        /// the wire.
        /// </summary>
        private OltIgmpOptions optionBits;
        /// <summary>
        /// Reference-type fields that the constructor fills and the setters keep non-null, because
        /// Pack, Unpack, Clone, Equals and the conversion methods call members on them without
        /// checking for null.
        /// </summary>
        private IpAddress proxyIPv4Addr;
		private Ipv6Address proxyIPv6Addr;

        /// <summary>
        /// Gets/sets this message's DomainId field.
        /// </summary>
        public UInt16 DomainId
        {
            get { return this.domainId; }
            set { this.domainId = value; }
        }

        /// <summary>
        /// Gets/sets this message's NniPortBitmap field.
        /// </summary>
        public UInt32 NniPortBitmap
        {
            get { return this.nniPortBitmap; }
            set { this.nniPortBitmap = value; }
        }

        /// <summary>
        /// Gets/sets this message's EponPortBitmap field.
        /// </summary>
        public UInt32 EponPortBitmap
        {
            get { return this.eponPortBitmap; }
            set { this.eponPortBitmap = value; }
        }

        /// <summary>
        /// Gets/sets this message's MinBw field.
        /// </summary>
        public UInt32 MinBw
        {
            get { return this.minBw; }
            set { this.minBw = value; }
        }

        /// <summary>
        /// Gets/sets this message's MaxBw field.
        /// </summary>
        public UInt32 MaxBw
        {
            get { return this.maxBw; }
            set { this.maxBw = value; }
        }

        /// <summary>
        /// Gets/sets this message's DefaultBw field.
        /// </summary>
        public UInt32 DefaultBw
        {
            get { return this.defaultBw; }
            set { this.defaultBw = value; }
        }

        /// <summary>
        /// Gets/sets this message's MaxGroups field.
        /// </summary>
        public UInt16 MaxGroups
        {
            get { return this.maxGroups; }
            set { this.maxGroups = value; }
        }

        /// <summary>
        /// Gets/sets this message's MinGroups field.
        /// </summary>
        public UInt16 MinGroups
        {
            get { return this.minGroups; }
            set { this.minGroups = value; }
        }

        /// <summary>
        /// Gets/sets this message's RobustnessCount field.
        /// </summary>
        public UInt16 RobustnessCount
        {
            get { return this.robustnessCount; }
            set { this.robustnessCount = value; }
        }

        /// <summary>
        /// Gets/sets this message's GeneralQueryInterval field.
        /// </summary>
        public UInt16 GeneralQueryInterval
        {
            get { return this.generalQueryInterval; }
            set { this.generalQueryInterval = value; }
        }

        /// <summary>
        /// Gets/sets this message's GeneralQueryResponseTimeout field.
        /// </summary>
        public UInt16 GeneralQueryResponseTimeout
        {
            get { return this.generalQueryResponseTimeout; }
            set { this.generalQueryResponseTimeout = value; }
        }

        /// <summary>
        /// Gets/sets this message's GeneralQueryResponseWindow field.
        /// </summary>
        public UInt16 GeneralQueryResponseWindow
        {
            get { return this.generalQueryResponseWindow; }
            set { this.generalQueryResponseWindow = value; }
        }

        /// <summary>
        /// Gets/sets this message's StartQueryCount field.
        /// </summary>
        public UInt16 StartQueryCount
        {
            get { return this.startQueryCount; }
            set { this.startQueryCount = value; }
        }

        /// <summary>
        /// Gets/sets this message's StartQueryInterval field.
        /// </summary>
        public UInt16 StartQueryInterval
        {
            get { return this.startQueryInterval; }
            set { this.startQueryInterval = value; }
        }

        /// <summary>
        /// Gets/sets this message's LastMemQueryCount field.
        /// </summary>
        public UInt16 LastMemQueryCount
        {
            get { return this.lastMemQueryCount; }
            set { this.lastMemQueryCount = value; }
        }

        /// <summary>
        /// Gets/sets this message's LastMemQueryInterval field.
        /// </summary>
        public UInt16 LastMemQueryInterval
        {
            get { return this.lastMemQueryInterval; }
            set { this.lastMemQueryInterval = value; }
        }

        /// <summary>
        /// Gets/sets this message's LastMemQueryResponseWindow field.
        /// </summary>
        public UInt16 LastMemQueryResponseWindow
        {
            get { return this.lastMemQueryResponseWindow; }
            set { this.lastMemQueryResponseWindow = value; }
        }

        /// <summary>
        /// Gets/sets this message's RexmitCount field.
        /// </summary>
        public UInt16 RexmitCount
        {
            get { return this.rexmitCount; }
            set { this.rexmitCount = value; }
        }

        /// <summary>
        /// Gets/sets this message's RexmitInterval field.
        /// </summary>
        public UInt16 RexmitInterval
        {
            get { return this.rexmitInterval; }
            set { this.rexmitInterval = value; }
        }

        /// <summary>
        /// Gets/sets this message's OptionBits field.
        /// </summary>
        public OltIgmpOptions OptionBits
        {
            get { return this.optionBits; }
            set { this.optionBits = value; }
        }

        /// <summary>
        /// Gets/sets this message's ProxyIPv4Addr field.
        /// </summary>
        public IpAddress ProxyIPv4Addr
        {
            get { return proxyIPv4Addr; }
            set
            {
                // Rejecting null here keeps the rule that proxyIPv4Addr is always set, so a later
                // Pack or Clone does not fail with a NullReferenceException far from the bad
                // assignment.
                if (value == null)
                    throw new ArgumentNullException();
                proxyIPv4Addr = value;
            }
        }

        /// <summary>
        /// Gets/sets this message's ProxyIPv6Addr field.
        /// </summary>
        public Ipv6Address ProxyIPv6Addr
        {
            get { return proxyIPv6Addr; }
            set
            {
                // Same non-null rule as the IPv4 setter, protecting ProxyIPv6Addr.Pack, Unpack and
                // Clone later on.
                if (value == null)
                    throw new ArgumentNullException();
                proxyIPv6Addr = value;
            }
        }

        /// <summary>
        /// Starts every number at zero and OptionBits at None. It creates empty address objects so
        /// that Unpack can read into them and Pack works on a request that was never filled in.
        /// </summary>
        public SetOltIPMulticastDomainProxyProvisioningRequest()
        {
            domainId = 0;
            nniPortBitmap = 0;
            eponPortBitmap = 0;
            minBw = 0;
            maxBw = 0;
            defaultBw = 0;
            maxGroups = 0;
            minGroups = 0;
            robustnessCount = 0;
            generalQueryInterval = 0;
            generalQueryResponseTimeout = 0;
            generalQueryResponseWindow = 0;
            startQueryCount = 0;
            startQueryInterval = 0;
            lastMemQueryCount = 0;
            lastMemQueryInterval = 0;
            lastMemQueryResponseWindow = 0;
            rexmitCount = 0;
            rexmitInterval = 0;
            optionBits = OltIgmpOptions.None;
            proxyIPv4Addr = new IpAddress();
            proxyIPv6Addr = new Ipv6Address();
        }

        /// <summary>
        /// Counts the bytes Pack writes, field by field, with the same sizes and order: one UInt16
        /// (2) plus five UInt32 (20) is 22, thirteen UInt16 counts and timers add 26 for 48, the
        /// option bits add 2 for 50, and the two addresses add 4 and 16 for a total of 70. Adding
        /// or resizing a field in Pack without changing this sum would make the two disagree.
        /// </summary>
        public int GetByteLength()
        {
            int byteLength = 0;

            //
            // domainId: UInt16 = 2
            //
            byteLength += 2;

            //
            // nniPortBitmap: UInt32 = 4
            //
            byteLength += 4;

            //
            // eponPortBitmap: UInt32 = 4
            //
            byteLength += 4;

            //
            // minBw: UInt32 = 4
            //
            byteLength += 4;

            //
            // maxBw: UInt32 = 4
            //
            byteLength += 4;

            //
            // defaultBw: UInt32 = 4
            //
            byteLength += 4;

            //
            // maxGroups: UInt16 = 2
            //
            byteLength += 2;

            //
            // minGroups: UInt16 = 2
            //
            byteLength += 2;

            //
            // robustnessCount: UInt16 = 2
            //
            byteLength += 2;

            //
            // generalQueryInterval: UInt16 = 2
            //
            byteLength += 2;

            //
            // generalQueryResponseTimeout: UInt16 = 2
            //
            byteLength += 2;

            //
            // generalQueryResponseWindow: UInt16 = 2
            //
            byteLength += 2;

            //
            // startQueryCount: UInt16 = 2
            //
            byteLength += 2;

            //
            // startQueryInterval: UInt16 = 2
            //
            byteLength += 2;

            //
            // lastMemQueryCount: UInt16 = 2
            //
            byteLength += 2;

            //
            // lastMemQueryInterval: UInt16 = 2
            //
            byteLength += 2;

            //
            // lastMemQueryResponseWindow: UInt16 = 2
            //
            byteLength += 2;

            //
            // rexmitCount: UInt16 = 2
            //
            byteLength += 2;

            //
            // rexmitInterval: UInt16 = 2
            //
            byteLength += 2;

            //
            // optionBits: OltIgmpOptions = 2
            //
            byteLength += 2;

            //
            // proxyIPv4Addr: IpAddress = 4
            //
            byteLength += 4;

            //
            // proxyIPv6Addr: Ipv6Address = 16
            //
            byteLength += 16;

            // The result never depends on the field values, so every instance reports the same 70.
            return byteLength;
        }

        /// <summary>
        /// Serializes this message.
        /// </summary>
        /// <param name="writer">The BinaryWriter to write this message to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Order here is the wire layout and has to match Unpack and GetByteLength exactly.
            // BinaryWriter writes each UInt16 and UInt32 in little-endian byte order.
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
            // The cast makes the enum go out as exactly two bytes, which is what GetByteLength
            // counts for optionBits.
            writer.Write((UInt16)this.OptionBits);
            // The address objects write themselves; GetByteLength counts 4 bytes for this one and
            // 16 for the IPv6 address that follows, so their Pack output is expected to be that
            // long.
            ProxyIPv4Addr.Pack(writer);
			ProxyIPv6Addr.Pack(writer);
        }

        /// <summary>
        /// Deserializes this message.
        /// </summary>
        /// <param name="reader">The Binary reader to read this message from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Reads back in the same order Pack writes. Assigning through the properties is the
            // same as setting the fields, since these setters do no checks. If the stream ends
            // early, BinaryReader throws EndOfStreamException, and the fields read before that
            // point keep their new values.
            this.DomainId = reader.ReadUInt16();
            this.NniPortBitmap = reader.ReadUInt32();
            this.EponPortBitmap = reader.ReadUInt32();
            this.MinBw = reader.ReadUInt32();
            this.MaxBw = reader.ReadUInt32();
            this.DefaultBw = reader.ReadUInt32();
            this.MaxGroups = reader.ReadUInt16();
            this.MinGroups = reader.ReadUInt16();
            this.RobustnessCount = reader.ReadUInt16();
            this.GeneralQueryInterval = reader.ReadUInt16();
            this.GeneralQueryResponseTimeout = reader.ReadUInt16();
            this.GeneralQueryResponseWindow = reader.ReadUInt16();
            this.StartQueryCount = reader.ReadUInt16();
            this.StartQueryInterval = reader.ReadUInt16();
            this.LastMemQueryCount = reader.ReadUInt16();
            this.LastMemQueryInterval = reader.ReadUInt16();
            this.LastMemQueryResponseWindow = reader.ReadUInt16();
            this.RexmitCount = reader.ReadUInt16();
            this.RexmitInterval = reader.ReadUInt16();
            // Any UInt16 is accepted here, including combinations that name no OltIgmpOptions
            // member, because casting a number to an enum does not check it.
            this.OptionBits = (OltIgmpOptions)reader.ReadUInt16();
            // Reads into the address objects this request already holds instead of creating new
            // ones, which is why the constructor and setters keep them non-null.
            ProxyIPv4Addr.Unpack(reader);
			ProxyIPv6Addr.Unpack(reader);
        }

		#region Implementation of ICloneable<SetOltIPMulticastDomainProxyProvisioningRequest>

        /// <summary>
        /// Creates a copy of this instance.
        /// </summary>
        public SetOltIPMulticastDomainProxyProvisioningRequest Clone()
        {
            // Builds a new request and copies every field. Numbers and the enum copy by value, and
            // both addresses go through their own Clone instead of sharing the reference, so a
            // later Unpack on one request does not reach into the other's address objects through
            // that reference.
            SetOltIPMulticastDomainProxyProvisioningRequest outRequest = new SetOltIPMulticastDomainProxyProvisioningRequest();

            outRequest.DomainId = this.DomainId;
            outRequest.NniPortBitmap = this.NniPortBitmap;
            outRequest.EponPortBitmap = this.EponPortBitmap;
            outRequest.MinBw = this.MinBw;
            outRequest.MaxBw = this.MaxBw;
            outRequest.DefaultBw = this.DefaultBw;
            outRequest.MaxGroups = this.MaxGroups;
            outRequest.MinGroups = this.MinGroups;
            outRequest.RobustnessCount = this.RobustnessCount;
            outRequest.GeneralQueryInterval = this.GeneralQueryInterval;
            outRequest.GeneralQueryResponseTimeout = this.GeneralQueryResponseTimeout;
            outRequest.GeneralQueryResponseWindow = this.GeneralQueryResponseWindow;
            outRequest.StartQueryCount = this.StartQueryCount;
            outRequest.StartQueryInterval = this.StartQueryInterval;
            outRequest.LastMemQueryCount = this.LastMemQueryCount;
            outRequest.LastMemQueryInterval = this.LastMemQueryInterval;
            outRequest.LastMemQueryResponseWindow = this.LastMemQueryResponseWindow;
            outRequest.RexmitCount = this.RexmitCount;
            outRequest.RexmitInterval = this.RexmitInterval;
            outRequest.OptionBits = this.OptionBits;
            outRequest.ProxyIPv4Addr = this.ProxyIPv4Addr.Clone();
            outRequest.ProxyIPv6Addr = this.ProxyIPv6Addr.Clone();
            return outRequest;
        }
        /// <summary>
        /// Explicit ICloneable member that returns the typed Clone result as object for callers
        /// that only know the interface.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

		#endregion

        #region Implementation of IEquatable<SetOltIPMulticastDomainProxyProvisioningRequest>

        /// <summary>
        /// Two requests are equal when all twenty-two fields match. The addresses use their own
        /// Equals, and the other fields are compared by value. A null argument returns false and
        /// never throws.
        /// </summary>
        public bool Equals(SetOltIPMulticastDomainProxyProvisioningRequest other)
        {
            // Casting to object makes this a reference check for null, so it does not depend on
            // any equality operator overload.
            if ((object)other == null)
                return false;
            return (this.DomainId.Equals(other.DomainId) &&
                    this.NniPortBitmap.Equals(other.NniPortBitmap) &&
                    this.EponPortBitmap.Equals(other.EponPortBitmap) &&
                    this.MinBw.Equals(other.MinBw) &&
                    this.MaxBw.Equals(other.MaxBw) &&
                    this.DefaultBw.Equals(other.DefaultBw) &&
                    this.MaxGroups.Equals(other.MaxGroups) &&
                    this.MinGroups.Equals(other.MinGroups) &&
                    this.RobustnessCount.Equals(other.RobustnessCount) &&
                    this.GeneralQueryInterval.Equals(other.GeneralQueryInterval) &&
                    this.GeneralQueryResponseTimeout.Equals(other.GeneralQueryResponseTimeout) &&
                    this.GeneralQueryResponseWindow.Equals(other.GeneralQueryResponseWindow) &&
                    this.StartQueryCount.Equals(other.StartQueryCount) &&
                    this.StartQueryInterval.Equals(other.StartQueryInterval) &&
                    this.LastMemQueryCount.Equals(other.LastMemQueryCount) &&
                    this.LastMemQueryInterval.Equals(other.LastMemQueryInterval) &&
                    this.LastMemQueryResponseWindow.Equals(other.LastMemQueryResponseWindow) &&
                    this.RexmitCount.Equals(other.RexmitCount) &&
                    this.RexmitInterval.Equals(other.RexmitInterval) &&
                    this.OptionBits.Equals(other.OptionBits) &&
                    this.ProxyIPv4Addr.Equals(other.ProxyIPv4Addr) &&
                    this.ProxyIPv6Addr.Equals(other.ProxyIPv6Addr) 

                    );
        }

        #endregion


        #region Implementation of IMessagePart

        /// <summary>
        /// Returns the same ID, 337, as SetOltIPMulticastDomainProxyProvisioningResponse, so the
        /// request and its reply share one message ID.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 337; }
        }

        #endregion
        #region Implementation of IMessageRequest

        /// <summary>
        /// Sends this request to an OLT and attempts to return a result. Typically, you want to wait at least 5 seconds for a response to come back.
        /// </summary>
        /// <param name="olt">The OLT to send this request to.</param>
        /// <returns>An Send.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Debug.Assert runs only in debug builds. In a release build a null olt is not caught
            // here and fails at the olt.Send call with a NullReferenceException.
            Debug.Assert(olt != null);

            // A new, empty response object goes to the OLT connection together with this request.
            // The outcome is wrapped in SendResult, whose constructor can throw if the reply does
            // not match.
            return new SendResult(olt.Send(this, new SetOltIPMulticastDomainProxyProvisioningResponse()));
        }

        /// <summary>
        /// Same as Send(olt), but passes a TimeSpan limit to the connection's Send.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            Debug.Assert(olt != null);

            return new SendResult(olt.Send(this, new SetOltIPMulticastDomainProxyProvisioningResponse(), timeout));
        }

        /// <summary>
        /// Same as Send(olt), but passes the limit as a number of milliseconds.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            Debug.Assert(olt != null);

            return new SendResult(olt.Send(this, new SetOltIPMulticastDomainProxyProvisioningResponse(), timeoutMs));
        }

        /// <summary>
        /// Contains the response of an OLT after attempting to enact an
        /// action outlined in the request. This class should not be directly
        /// created.
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// Creates a new Send.
            /// </summary>
            /// <param name="result">The OLT communication status to construct this Send message instance from.</param>
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // The DomainId check runs only when the send succeeded, so a failed or timed-out
                // send is returned without it. When it runs, a reply whose DomainId differs from
                // the request makes the constructor throw IDFieldMismatchException, and the caller
                // of Send gets that exception instead of a result.
                if (this.IsSuccess)
                {
                    if (!this.Request.DomainId.Equals(this.Response.DomainId))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! DomainId value was {0}, is now {1}", Request.DomainId, Response.DomainId));
                }
            }

            /// <summary>
            /// Gets the request that generated this Response.
            /// </summary>
            public new SetOltIPMulticastDomainProxyProvisioningRequest Request
            {
                // Casts the base Request to this request type through object. If the base holds a
                // different type, the getter throws InvalidCastException.
                [global::System.Diagnostics.DebuggerStepThrough]
                get { return (SetOltIPMulticastDomainProxyProvisioningRequest)(object)base.Request; }
            }
            /// <summary>
            /// Gets the Response of the request.
            /// </summary>
            public new SetOltIPMulticastDomainProxyProvisioningResponse Response
            {
                // Same cast pattern as Request, giving the typed response that the constructor
                // compared DomainId against.
                [global::System.Diagnostics.DebuggerStepThrough]
                get { return (SetOltIPMulticastDomainProxyProvisioningResponse)(object)base.Response; }
            }
        }


        #endregion

        /// <summary>
        /// Converts this <see cref="SetOltIPMulticastDomainProxyProvisioningRequest"/> into a <see cref="GetOltIPMulticastDomainProxyProvisioningResponse"/>.
        /// </summary>
        /// <returns>A <see cref="GetOltIPMulticastDomainProxyProvisioningResponse"/> contain the same data as this instance.</returns>
        public GetOltIPMulticastDomainProxyProvisioningResponse ToGetResponse()
        {
            // Copies all request fields into the Get response type field for field, and clones
            // both addresses, so the new response does not share address objects with this
            // request.
            GetOltIPMulticastDomainProxyProvisioningResponse outResponse = new GetOltIPMulticastDomainProxyProvisioningResponse();
			outResponse.DomainId = this.DomainId;
            outResponse.NniPortBitmap = this.NniPortBitmap;
            outResponse.EponPortBitmap = this.EponPortBitmap;
            outResponse.MinBw = this.MinBw;
            outResponse.MaxBw = this.MaxBw;
            outResponse.DefaultBw = this.DefaultBw;
            outResponse.MaxGroups = this.MaxGroups;
            outResponse.MinGroups = this.MinGroups;
            outResponse.RobustnessCount = this.RobustnessCount;
            outResponse.GeneralQueryInterval = this.GeneralQueryInterval;
            outResponse.GeneralQueryResponseTimeout = this.GeneralQueryResponseTimeout;
            outResponse.GeneralQueryResponseWindow = this.GeneralQueryResponseWindow;
            outResponse.StartQueryCount = this.StartQueryCount;
            outResponse.StartQueryInterval = this.StartQueryInterval;
            outResponse.LastMemQueryCount = this.LastMemQueryCount;
            outResponse.LastMemQueryInterval = this.LastMemQueryInterval;
            outResponse.LastMemQueryResponseWindow = this.LastMemQueryResponseWindow;
            outResponse.RexmitCount = this.RexmitCount;
            outResponse.RexmitInterval = this.RexmitInterval;
            outResponse.OptionBits = this.OptionBits;
            outResponse.ProxyIPv4Addr = this.ProxyIPv4Addr.Clone();
            outResponse.ProxyIPv6Addr = this.ProxyIPv6Addr.Clone();

            return outResponse;
        }

        /// <summary>
        /// Converts this <see cref="SetOltIPMulticastDomainProxyProvisioningRequest"/> into a <see cref="DeleteOltIPMulticastDomainProxyProvisioningRequest"/>.
        /// </summary>
        /// <returns>A <see cref="DeleteOltIPMulticastDomainProxyProvisioningRequest"/> contain the same data as this instance.</returns>
        public DeleteOltIPMulticastDomainProxyProvisioningRequest ToDeleteRequest()
        {
            // Builds a Delete request holding every field of this request, with cloned addresses,
            // in the same order as ToGetResponse.
            DeleteOltIPMulticastDomainProxyProvisioningRequest outResponse = new DeleteOltIPMulticastDomainProxyProvisioningRequest();
			outResponse.DomainId = this.DomainId;
            outResponse.NniPortBitmap = this.NniPortBitmap;
            outResponse.EponPortBitmap = this.EponPortBitmap;
            outResponse.MinBw = this.MinBw;
            outResponse.MaxBw = this.MaxBw;
            outResponse.DefaultBw = this.DefaultBw;
            outResponse.MaxGroups = this.MaxGroups;
            outResponse.MinGroups = this.MinGroups;
            outResponse.RobustnessCount = this.RobustnessCount;
            outResponse.GeneralQueryInterval = this.GeneralQueryInterval;
            outResponse.GeneralQueryResponseTimeout = this.GeneralQueryResponseTimeout;
            outResponse.GeneralQueryResponseWindow = this.GeneralQueryResponseWindow;
            outResponse.StartQueryCount = this.StartQueryCount;
            outResponse.StartQueryInterval = this.StartQueryInterval;
            outResponse.LastMemQueryCount = this.LastMemQueryCount;
            outResponse.LastMemQueryInterval = this.LastMemQueryInterval;
            outResponse.LastMemQueryResponseWindow = this.LastMemQueryResponseWindow;
            outResponse.RexmitCount = this.RexmitCount;
            outResponse.RexmitInterval = this.RexmitInterval;
            outResponse.OptionBits = this.OptionBits;
            outResponse.ProxyIPv4Addr = this.ProxyIPv4Addr.Clone();
            outResponse.ProxyIPv6Addr = this.ProxyIPv6Addr.Clone();

            return outResponse;
        }
    }
}
