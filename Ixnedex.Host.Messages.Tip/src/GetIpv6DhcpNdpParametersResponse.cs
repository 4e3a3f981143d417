/*
 * Holds the IPv6 DHCP/NDP parameter set carried by message 478 and converts it to and from a
 * fixed-length binary layout. Pack writes the fields and Unpack reads them in one fixed order: the
 * 4-byte mode bits, two 16-bit counts, three single bytes, the IPv6 address, the MAC address, and
 * then two more bytes. GetByteLength totals that same sequence, so all three methods must change
 * together. Clone makes a copy that holds its own address objects. ToSetRequest copies the same
 * values into a SetIpv6DhcpNdpParametersRequest, so settings that were read can be sent back.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

/***************************************************
 *  THIS FILE IS GENERATED. DO NOT MODIFY IT AS YOUR*
 *  CHANGES MAY BE OVERWRITTEN!!!                   *
 * *************************************************/

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetIpv6DhcpNdpParametersResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, System.ICloneable, System.IEquatable<GetIpv6DhcpNdpParametersResponse>
    {
        private OltIPv6ModeBits _modeBits;
        private UInt16 _maxLearnedClients;
        private UInt16 _maxLearnedAddresses;
        private byte _maxAddressesPerClient;
        private byte _ipHeaderHopCountLimit;
        private byte _dhcpRelayHopCountLimit;
        private Ipv6Address _relayAgentIPv6DA;
        private MacAddress _relayAgentMacDA;
        private byte _serverResponseTimeout;
        private byte _timerUpdateInterval;

        
        /// <summary>
        /// Numeric fields start at zero and the mode at None, while both address fields get fresh
        /// instances, so Pack, Unpack, Equals and Clone can call members on them without checking
        /// for null.
        /// </summary>
        public GetIpv6DhcpNdpParametersResponse()
        {
            _modeBits = OltIPv6ModeBits.None;
            _maxLearnedClients = 0;
            _maxLearnedAddresses = 0;
            _maxAddressesPerClient = 0;
            _ipHeaderHopCountLimit = 0;
            _dhcpRelayHopCountLimit = 0;
            _relayAgentIPv6DA = new Ipv6Address();
            _relayAgentMacDA = new MacAddress();
            _serverResponseTimeout = 0;
            _timerUpdateInterval = 0;
        }

        /// <summary>
        /// ModeBits is stored as the enum, but on the wire it is a 32-bit unsigned value.
        /// </summary>
        public OltIPv6ModeBits ModeBits
        {
            get 
            { 
                return _modeBits; 
            }
            set 
            {
                _modeBits = value;
            }
        }

        public UInt16 MaxLearnedClients
        {
            get 
            { 
                return _maxLearnedClients; 
            }
            set 
            {
                _maxLearnedClients = value;
            }
        }

        public UInt16 MaxLearnedAddresses
        {
            get 
            { 
                return _maxLearnedAddresses; 
            }
            set 
            {
                _maxLearnedAddresses = value;
            }
        }

        public byte MaxAddressesPerClient
        {
            get 
            { 
                return _maxAddressesPerClient; 
            }
            set 
            {
                _maxAddressesPerClient = value;
            }
        }

        public byte IpHeaderHopCountLimit
        {
            get 
            { 
                return _ipHeaderHopCountLimit; 
            }
            set 
            {
                _ipHeaderHopCountLimit = value;
            }
        }

        public byte DhcpRelayHopCountLimit
        {
            get 
            { 
                return _dhcpRelayHopCountLimit; 
            }
            set 
            {
                _dhcpRelayHopCountLimit = value;
            }
        }

        /// <summary>
        /// The setter rejects null, which keeps the constructor's guarantee that this field always
        /// refers to an object.
        /// </summary>
        public Ipv6Address RelayAgentIPv6DA
        {
            get 
            { 
                return _relayAgentIPv6DA; 
            }
            set 
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                _relayAgentIPv6DA = value;
            }
        }

        /// <summary>
        /// Null is rejected here for the same reason as RelayAgentIPv6DA: the other methods call
        /// into this object without guarding.
        /// </summary>
        public MacAddress RelayAgentMacDA
        {
            get 
            { 
                return _relayAgentMacDA; 
            }
            set 
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                _relayAgentMacDA = value;
            }
        }

        public byte ServerResponseTimeout
        {
            get 
            { 
                return _serverResponseTimeout; 
            }
            set 
            {
                _serverResponseTimeout = value;
            }
        }

        public byte TimerUpdateInterval
        {
            get 
            { 
                return _timerUpdateInterval; 
            }
            set 
            {
                _timerUpdateInterval = value;
            }
        }

        /// <summary>
        /// The identifier is reachable only through an IMessagePart reference, because the property
        /// is implemented explicitly, and it is the same for every instance.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get 
            {
                return 478;
            }
        }

        /// <summary>
        /// A null argument gives false. Otherwise the fields are compared in declaration order, and
        /// the first difference stops the check. The two address fields are compared with their own
        /// Equals.
        /// </summary>
        public bool Equals(GetIpv6DhcpNdpParametersResponse other)
        {
            if ((object)other == null)
            {
                return false;
            }

            return
                ModeBits.Equals(other.ModeBits) &&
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

        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The enum is cast to UInt32 so that exactly four bytes are written, whatever the
            // enum's declared type. BinaryWriter writes the multi-byte values in little-endian
            // order.
            writer.Write((UInt32)ModeBits);
            writer.Write(MaxLearnedClients);
            writer.Write(MaxLearnedAddresses);
            writer.Write(MaxAddressesPerClient);
            writer.Write(IpHeaderHopCountLimit);
            writer.Write(DhcpRelayHopCountLimit);
            // The address fields serialize themselves. GetByteLength assumes they take 16 and 6
            // bytes.
            RelayAgentIPv6DA.Pack(writer);
            RelayAgentMacDA.Pack(writer);
            writer.Write(ServerResponseTimeout);
            writer.Write(TimerUpdateInterval);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Values are read in exactly the order Pack writes them, so any field that is moved
            // must be moved in both methods. The cast accepts any 32-bit value, including ones
            // that match no named flag.
            ModeBits = (OltIPv6ModeBits) reader.ReadUInt32();
            MaxLearnedClients = reader.ReadUInt16();
            MaxLearnedAddresses = reader.ReadUInt16();
            MaxAddressesPerClient = reader.ReadByte();
            IpHeaderHopCountLimit = reader.ReadByte();
            DhcpRelayHopCountLimit = reader.ReadByte();
            // Unpack is called on the address instances this object already holds, so they are
            // filled in place and not replaced.
            RelayAgentIPv6DA.Unpack(reader);
            RelayAgentMacDA.Unpack(reader);
            ServerResponseTimeout = reader.ReadByte();
            TimerUpdateInterval = reader.ReadByte();
        }

        /// <summary>
        /// Sums the wire size field by field in Pack order: 4 + 2 + 2 + 1 + 1 + 1 + 16 + 6 + 1 + 1
        /// = 35 bytes. The result is a fixed total and does not depend on the current values.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += sizeof(UInt32);
            length += sizeof(UInt16);
            length += sizeof(UInt16);
            length += sizeof(byte);
            length += sizeof(byte);
            length += sizeof(byte);
            // These literals count the IPv6 address as 16 bytes and the MAC address as 6 bytes,
            // matching their standard sizes.
            length += 16;
            length += 6;
            length += sizeof(byte);
            length += sizeof(byte);
            return length;
        }

        /// <summary>
        /// Value fields are copied directly. The address fields are cloned, so changing an address
        /// on the copy leaves the original unchanged.
        /// </summary>
        public GetIpv6DhcpNdpParametersResponse Clone()
        {
            var clone = new GetIpv6DhcpNdpParametersResponse();
            clone.ModeBits = this.ModeBits;
            clone.MaxLearnedClients = this.MaxLearnedClients;
            clone.MaxLearnedAddresses = this.MaxLearnedAddresses;
            clone.MaxAddressesPerClient = this.MaxAddressesPerClient;
            clone.IpHeaderHopCountLimit = this.IpHeaderHopCountLimit;
            clone.DhcpRelayHopCountLimit = this.DhcpRelayHopCountLimit;
            clone.RelayAgentIPv6DA = this.RelayAgentIPv6DA.Clone();
            clone.RelayAgentMacDA = this.RelayAgentMacDA.Clone();
            clone.ServerResponseTimeout = this.ServerResponseTimeout;
            clone.TimerUpdateInterval = this.TimerUpdateInterval;

            return clone;
        }

        /// <summary>
        /// The untyped ICloneable version hands back the same deep copy that the typed Clone makes.
        /// </summary>
        object System.ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds the matching set request with the same field-by-field copy that Clone uses,
        /// including cloning the addresses. A response can then be edited and sent back without
        /// changing the response object.
        /// </summary>
        public SetIpv6DhcpNdpParametersRequest ToSetRequest()
        {
            var clone = new SetIpv6DhcpNdpParametersRequest();
            clone.ModeBits = this.ModeBits;
            clone.MaxLearnedClients = this.MaxLearnedClients;
            clone.MaxLearnedAddresses = this.MaxLearnedAddresses;
            clone.MaxAddressesPerClient = this.MaxAddressesPerClient;
            clone.IpHeaderHopCountLimit = this.IpHeaderHopCountLimit;
            clone.DhcpRelayHopCountLimit = this.DhcpRelayHopCountLimit;
            clone.RelayAgentIPv6DA = this.RelayAgentIPv6DA.Clone();
            clone.RelayAgentMacDA = this.RelayAgentMacDA.Clone();
            clone.ServerResponseTimeout = this.ServerResponseTimeout;
            clone.TimerUpdateInterval = this.TimerUpdateInterval;

            return clone;
        }
    }
}
