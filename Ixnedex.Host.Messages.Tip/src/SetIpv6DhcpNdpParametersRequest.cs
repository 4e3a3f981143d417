/*
 * Holds ten configuration fields for message 479 and moves them to and from a binary stream. A
 * caller fills the properties, then calls one of the Send overloads, which pass this request and a
 * new empty response object to OltCommunication and wrap the outcome in a SendResult with typed
 * Request and Response. Pack, Unpack and GetByteLength share one fixed field order and must change
 * together. The two address fields stay non-null from construction on, because Pack, Unpack,
 * Equals and Clone call into them without checks.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip {
    public sealed class SetIpv6DhcpNdpParametersRequest : PackableBase, IMessageRequest, IEquatable<SetIpv6DhcpNdpParametersRequest> {
        /// <summary>
        /// Starts every number at zero and ModeBits at None, and gives both addresses new objects
        /// so they are not null. The fields are assigned directly here, not through the
        /// null-checking setters.
        /// </summary>
        public SetIpv6DhcpNdpParametersRequest() {
            modeBits = OltIPv6ModeBits.None;
            maxLearnedClients = 0;
            maxLearnedAddresses = 0;
            maxAddressesPerClient = 0;
            ipHeaderHopCountLimit = 0;
            dhcpRelayHopCountLimit = 0;
            relayAgentIPv6DA = new Ipv6Address();
            relayAgentMacDA = new MacAddress();
            serverResponseTimeout = 0;
            timerUpdateInterval = 0;
        }

        /// <summary>
        /// This is an explicit interface implementation, so the ID can be read only through
        /// IMessagePart. The response class reports the same 479, which pairs the two classes.
        /// </summary>
        ushort IMessagePart.MessageID {
            get {
                return 479;
            }
        }

        /// <summary>
        /// All three overloads pass this request plus a new empty response for the reply to be read
        /// into. They differ only in whether a timeout is given as a TimeSpan, in milliseconds, or
        /// not at all.
        /// </summary>
        public SendResult Send(OltCommunication olt) {
            return new SendResult(olt.Send(this, new SetIpv6DhcpNdpParametersResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout) {
            return new SendResult(olt.Send(this, new SetIpv6DhcpNdpParametersResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs) {
            return new SendResult(olt.Send(this, new SetIpv6DhcpNdpParametersResponse(), timeoutMs));
        }

        /// <summary>
        /// Narrows the base Request and Response to this message's types by casting. A cast throws
        /// InvalidCastException if the base holds an object of another type.
        /// </summary>
        public sealed class SendResult : SendMessageResponse {
            internal SendResult(SendMessageResponse result)
                : base(result) {
                bool success = this.IsSuccess;
            }

            public new SetIpv6DhcpNdpParametersRequest Request {
                get { return (SetIpv6DhcpNdpParametersRequest)base.Request; }
            }
            public new SetIpv6DhcpNdpParametersResponse Response {
                get { return (SetIpv6DhcpNdpParametersResponse)base.Response; }
            }
        }

        /// <summary>
        /// Compares the ten properties in wire order and stops at the first difference. The two
        /// address comparisons use whatever Equals those classes define.
        /// </summary>
        public bool Equals(SetIpv6DhcpNdpParametersRequest other) {
            if (other == null)
                return false;

            return ModeBits.Equals(other.ModeBits) &&
            MaxLearnedClients.Equals(other.MaxLearnedClients) &&
            MaxLearnedAddresses.Equals(other.MaxLearnedAddresses) &&
            MaxAddressesPerClient.Equals(other.MaxAddressesPerClient) &&
            IpHeaderHopCountLimit.Equals(other.IpHeaderHopCountLimit) &&
            DhcpRelayHopCountLimit.Equals(other.DhcpRelayHopCountLimit) &&
            RelayAgentIPv6DA.Equals(other.RelayAgentIPv6DA) &&
            RelayAgentMacDA.Equals(other.RelayAgentMacDA) &&
            ServerResponseTimeout.Equals(other.ServerResponseTimeout) &&
            TimerUpdateInterval.Equals(other.TimerUpdateInterval);
        }

        private OltIPv6ModeBits modeBits;
        public OltIPv6ModeBits ModeBits { get { return modeBits; } set { modeBits = value; } }

        /// <summary>
        /// The 16-bit limits hold 0 to 65535, and BinaryWriter writes each one as two little-endian
        /// bytes.
        /// </summary>
        private UInt16 maxLearnedClients;
        public UInt16 MaxLearnedClients { get { return maxLearnedClients; } set { maxLearnedClients = value; } }

        private UInt16 maxLearnedAddresses;
        public UInt16 MaxLearnedAddresses { get { return maxLearnedAddresses; } set { maxLearnedAddresses = value; } }

        private byte maxAddressesPerClient;
        public byte MaxAddressesPerClient { get { return maxAddressesPerClient; } set { maxAddressesPerClient = value; } }

        private byte ipHeaderHopCountLimit;
        public byte IpHeaderHopCountLimit { get { return ipHeaderHopCountLimit; } set { ipHeaderHopCountLimit = value; } }

        private byte dhcpRelayHopCountLimit;
        public byte DhcpRelayHopCountLimit { get { return dhcpRelayHopCountLimit; } set { dhcpRelayHopCountLimit = value; } }

        private Utilities.Ipv6Address relayAgentIPv6DA;
        public Utilities.Ipv6Address RelayAgentIPv6DA {
            get { return relayAgentIPv6DA; }
            // The setter rejects null with ArgumentNullException, which keeps the non-null state
            // the constructor sets up.
            set {
                if (value == null)
                    throw new ArgumentNullException();
                relayAgentIPv6DA = value;
            }
        }

        private Utilities.MacAddress relayAgentMacDA;
        public Utilities.MacAddress RelayAgentMacDA {
            get { return relayAgentMacDA; }
            // Same null guard as the IPv6 address setter.
            set {
                if (value == null)
                    throw new ArgumentNullException();
                relayAgentMacDA = value;
            }
        }

        private byte serverResponseTimeout;
        public byte ServerResponseTimeout { get { return serverResponseTimeout; } set { serverResponseTimeout = value; } }

        private byte timerUpdateInterval;
        public byte TimerUpdateInterval { get { return timerUpdateInterval; } set { timerUpdateInterval = value; } }

        /// <summary>
        /// Writes the fields in a fixed order that Unpack reads back and GetByteLength counts.
        /// Reordering or resizing any field here breaks both of the other methods.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            // The enum is cast to UInt32 so that it always takes four bytes, whatever the enum's
            // underlying type is.
            writer.Write((UInt32)ModeBits);
            writer.Write(MaxLearnedClients);
            writer.Write(MaxLearnedAddresses);
            writer.Write(MaxAddressesPerClient);
            writer.Write(IpHeaderHopCountLimit);
            writer.Write(DhcpRelayHopCountLimit);
            RelayAgentIPv6DA.Pack(writer);
            RelayAgentMacDA.Pack(writer);
            writer.Write(ServerResponseTimeout);
            writer.Write(TimerUpdateInterval);
        }

        public override void Unpack(BinaryReader reader) {
            // The raw UInt32 is cast to the enum without validation, so bit patterns the enum does
            // not define are kept as they are.
            ModeBits = (OltIPv6ModeBits)reader.ReadUInt32();
            MaxLearnedClients = reader.ReadUInt16();
            MaxLearnedAddresses = reader.ReadUInt16();
            MaxAddressesPerClient = reader.ReadByte();
            IpHeaderHopCountLimit = reader.ReadByte();
            DhcpRelayHopCountLimit = reader.ReadByte();
            // The existing address objects are filled in place rather than replaced. A reference
            // taken earlier from either getter therefore sees the new values.
            RelayAgentIPv6DA.Unpack(reader);
            RelayAgentMacDA.Unpack(reader);
            ServerResponseTimeout = reader.ReadByte();
            TimerUpdateInterval = reader.ReadByte();
        }

        /// <summary>
        /// Sums fixed sizes: 4 + 2 + 2 + 1 + 1 + 1 + 16 + 6 + 1 + 1 = 35 bytes. The total matches
        /// Pack only while the two address Pack methods write 16 and 6 bytes.
        /// </summary>
        public int GetByteLength() {
            int len = 0;
            len += 4;        //    unsigned OltIPv6ModeBits ModeBits;
            len += 2;        //    unsigned short MaxLearnedClients;
            len += 2;        //    unsigned short MaxLearnedAddresses;
            len++;        //    unsigned char MaxAddressesPerClient;
            len++;        //    unsigned char IpHeaderHopCountLimit;
            len++;        //    unsigned char DhcpRelayHopCountLimit;
            len += 16;        //    Ipv6Address RelayAgentIPv6DA;
            len += 6;        //    MacAddress RelayAgentMacDA;
            len++;        //    unsigned char ServerResponseTimeout;
            len++;        //    unsigned char TimerUpdateInterval;
            return len;
        }

        /// <summary>
        /// Copies each value through the setters. Each address goes through its own Clone instead
        /// of having its reference copied.
        /// </summary>
        public SetIpv6DhcpNdpParametersRequest Clone() {
            var clone = new SetIpv6DhcpNdpParametersRequest();
            clone.ModeBits = this.ModeBits;
            clone.MaxLearnedClients = this.MaxLearnedClients;
            clone.MaxLearnedAddresses = this.MaxLearnedAddresses;
            clone.MaxAddressesPerClient = this.MaxAddressesPerClient;
            clone.IpHeaderHopCountLimit = this.IpHeaderHopCountLimit;
            clone.DhcpRelayHopCountLimit = this.DhcpRelayHopCountLimit;
            clone.RelayAgentIPv6DA = (Ipv6Address)this.RelayAgentIPv6DA.Clone();
            clone.RelayAgentMacDA = (MacAddress)this.RelayAgentMacDA.Clone();
            clone.ServerResponseTimeout = this.ServerResponseTimeout;
            clone.TimerUpdateInterval = this.TimerUpdateInterval;
            return clone;
        }

        /// <summary>
        /// The non-generic ICloneable entry point forwards to the typed Clone.
        /// </summary>
        object ICloneable.Clone() {
            return Clone();
        }

        /// <summary>
        ///  SetIpv6DhcpNdpParametersRequest.ToGetResponse
        ///</summary>
        ///<returns>GetIpv6DhcpNdpParametersResponse</returns>
        public GetIpv6DhcpNdpParametersResponse ToGetResponse() {
            // Copies every field one to one onto the matching Get response. The addresses are
            // cloned the same way Clone does, so their references are not handed over.
            var response = new GetIpv6DhcpNdpParametersResponse();
            response.ModeBits = this.ModeBits;
            response.MaxLearnedClients = this.MaxLearnedClients;
            response.MaxLearnedAddresses = this.MaxLearnedAddresses;
            response.MaxAddressesPerClient = this.MaxAddressesPerClient;
            response.IpHeaderHopCountLimit = this.IpHeaderHopCountLimit;
            response.DhcpRelayHopCountLimit = this.DhcpRelayHopCountLimit;
            response.RelayAgentIPv6DA = (Ipv6Address)this.RelayAgentIPv6DA.Clone();
            response.RelayAgentMacDA = (MacAddress)this.RelayAgentMacDA.Clone();
            response.ServerResponseTimeout = this.ServerResponseTimeout;
            response.TimerUpdateInterval = this.TimerUpdateInterval;
            return response;
        }
    }
}
