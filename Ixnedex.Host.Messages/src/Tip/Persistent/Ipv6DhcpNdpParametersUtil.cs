using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Class that maintains information about current IPv6Dhcp and Ndp parameters used by the OLT.
    /// <see cref="PackableNotifyBase"/>
    /// <see cref="ICloneable"/>
    /// <see cref="IEquatable{T}"/>
    /// </summary>
    public class Ipv6DhcpNdpParametersUtil : PackableNotifyBase, ICloneable, IEquatable<Ipv6DhcpNdpParametersUtil>
    {
        /// <summary>
        /// Connection the Get and Set requests go through. It may be null until
        /// ReInitializeOltConnection is called, but any send made while it is null reaches olt.Send
        /// on a null reference and throws.
        /// </summary>
        private OltCommunication olt;

        private OltIPv6ModeBits modeBits;
        private ushort maxLearnedClients;
        private ushort maxLearnedAddresses;
        private byte maxAddressesPerClient;
        private byte ipHeaderHopCountLimit;
        private byte dhcpRelayHopCountLimit;
        private Ipv6Address relayAgentIPv6DA;
        private MacAddress relayAgentMacDA;
        private byte serverResponseTimeout;
        private byte timerUpdateInterval;

        
        #region Constructors

        /// <summary>
        /// Constructs a new Ipv6DhcpNdpParameters instance attached to the specified OLT object.
        /// </summary>
        /// <param name="olt">
        /// The OLT object to attach to this Ipv6DhcpNdpParameters instance. Can also be null to allow for
        /// late attachment.
        /// </param>
        public Ipv6DhcpNdpParametersUtil(OltCommunication olt)
        {
            // Initialize the OLT.
            this.ReInitializeOltConnection(olt);

            // Initialize message fields.
            this.modeBits = OltIPv6ModeBits.None;
            // Scalar fields start at zero. The two address fields start as fresh instances so that
            // Pack, Unpack, Clone and Equals can always dereference them.
            this.maxLearnedClients = 0;
            this.maxLearnedAddresses = 0;
            this.maxAddressesPerClient = 0;
            this.ipHeaderHopCountLimit = 0;
            this.dhcpRelayHopCountLimit = 0;
            this.relayAgentIPv6DA = new Ipv6Address();
            this.relayAgentMacDA = new MacAddress();
            this.serverResponseTimeout = 0;
            this.timerUpdateInterval = 0;
        }

        /// <summary>
        /// Constructs a new Ipv6DhcpNdpParameters instance with a null olt reference.
        /// </summary>
        public Ipv6DhcpNdpParametersUtil() : this(null) { }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the first part of the Ipv6DhcpNdpParameters message.
        /// </summary>
        public OltIPv6ModeBits ModeBits
        {
            // Every setter below follows the same pattern. It returns early when the value is
            // unchanged, so PropertyChanged is raised only on a real change.
            get { return this.modeBits; }
            set
            {
                // Because of the early return, Get or Unpack can apply a whole message and raise
                // events only for the fields that actually differ.
                if (value == this.ModeBits) return;
                this.modeBits = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ModeBits"));
            }
        }
        /// <summary>
        /// Gets or sets the maximum number of learning subscribers supported by the OLT.
        /// </summary>
        public ushort MaxLearnedClients
        {
            get { return this.maxLearnedClients; }
            set
            {
                if (value == this.MaxLearnedClients) return;
                this.maxLearnedClients = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MaxLearnedClients"));
            }
        }
        /// <summary>
        /// Gets or sets the maximum number of learning addresses supported by the OLT.
        /// </summary>
        public ushort MaxLearnedAddresses
        {
            get { return this.maxLearnedAddresses; }
            set
            {
                if (value == this.MaxLearnedAddresses) return;
                this.maxLearnedAddresses = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MaxLearnedAddresses"));
            }
        }
        /// <summary>
        /// Gets or sets the maximum number of learning IPv6 addresses supported by the OLT.
        /// </summary>
        public byte MaxAddressesPerClient
        {
            get { return this.maxAddressesPerClient; }
            set
            {
                if (value == this.MaxAddressesPerClient) return;
                this.maxAddressesPerClient = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MaxAddressesPerClient"));
            }
        }
        /// <summary>
        /// Gets or sets the hop count limit to apply to all IPv6 Header packets that use the service-specific
        /// IPv6 destination address (G-OLT-TIP-001-R3.2.76).
        /// </summary>
        public byte IpHeaderHopCountLimit
        {
            get { return this.ipHeaderHopCountLimit; }
            set
            {
                if (value == this.IpHeaderHopCountLimit) return;
                this.ipHeaderHopCountLimit = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IpHeaderHopCountLimit"));
            }
        }
        /// <summary>
        /// Gets or sets the hop count limit to apply to DHCP packets (G-OLT-TIP-001-R3.2.77).
        /// </summary>
        public byte DhcpRelayHopCountLimit
        {
            get { return this.dhcpRelayHopCountLimit; }
            set
            {
                if (value == this.DhcpRelayHopCountLimit) return;
                this.dhcpRelayHopCountLimit = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DhcpRelayHopCountLimit"));
            }
        }
        /// <summary>
        /// Gets or sets the service specific IPv6 destination address, which is used for transmitting
        /// Neighbor Discovery packets and IPv6 header packets (G-OLT-TIP-001-R3.2.53).
        /// </summary>
        public Ipv6Address RelayAgentIPv6DA
        {
            get { return this.relayAgentIPv6DA; }
            set
            {
                // The equality test comes before the null check. Assigning null therefore throws
                // ArgumentNullException unless the current value already compares equal to null.
                if (value == this.RelayAgentIPv6DA) return;
                // Null is rejected because Pack, Unpack, Clone and Equals all dereference this
                // field without checking.
                if (value == null)
                    throw new ArgumentNullException();
                this.relayAgentIPv6DA = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("RelayAgentIPv6DA"));
            }
        }
        /// <summary>
        /// Gets or sets the service-specific MAC destination address, which is used for transmitting
        /// Neighbor Discovery packets, and IPv6 header packets (G-OLT-TIP-001-R3.2.53).
        /// </summary>
        public MacAddress RelayAgentMacDA
        {
            get { return this.relayAgentMacDA; }
            set
            {
                // Same order as RelayAgentIPv6DA: an unchanged value returns first, and null is
                // rejected after that.
                if (value == this.RelayAgentMacDA) return;
                if (value == null)
                    throw new ArgumentNullException();
                this.relayAgentMacDA = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("RelayAgentMacDA"));
            }
        }
        /// <summary>
        /// Gets or sets the timeout to wait for a Neighbor-Advertisement or DHCP-Reply. If the response
        /// is not received in the service specific time, retry is attempted. The value is specified in seconds
        /// (G-OLT-TIP-001-R3.2.54).
        /// </summary>
        public byte ServerResponseTimeout
        {
            get { return this.serverResponseTimeout; }
            set
            {
                if (value == this.ServerResponseTimeout) return;
                this.serverResponseTimeout = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ServerResponseTimeout"));
            }
        }
        /// <summary>
        /// Gets or sets the update interval time, specified in seconds, for updating the timer (G-OLT-TIP-001-R3.2.55).
        /// </summary>
        public byte TimerUpdateInterval
        {
            get { return this.timerUpdateInterval; }
            set
            {
                if (value == this.TimerUpdateInterval) return;
                this.timerUpdateInterval = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("TimerUpdateInterval"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Updates which OLT this Ipv6DhcpNdpParameters instance communicates with.
        /// </summary>
        /// <param name="olt">The new OLT object to communicate with.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        #region Get

        /// <summary>
        /// Sends a GetIpv6DhcpNdpParametersRequest.
        /// </summary>
        public void Get()
        {
            // Turns a failed result into an exception. The fields are left as they were, because
            // TryGet copies values only on success.
            this.TryGet().ThrowErrorExceptions();
        }
        /// <summary>
        /// Sends a GetIpv6DhcpNdpParametersRequest.
        /// </summary>
        public GetIpv6DhcpNdpParametersRequest.SendResult TryGet()
        {
            // Call the GetIpv6DhcpNdpParametersRequest object
            GetIpv6DhcpNdpParametersRequest request = new GetIpv6DhcpNdpParametersRequest();
            // The get request carries no fields. The whole parameter set comes back in the
            // response.
            GetIpv6DhcpNdpParametersRequest.SendResult result = request.TrySend(this.olt);
            // On failure nothing is copied, so the object keeps its previous values.
            if (result.IsSuccess)
            {
                // Record the message contents.
                this.ModeBits = result.Response.ModeBits;
                // The values go through the property setters rather than the fields. This keeps
                // the change notifications and the null checks on the address properties.
                this.MaxLearnedClients = result.Response.MaxLearnedClients;
                this.MaxLearnedAddresses = result.Response.MaxLearnedAddresses;
                this.MaxAddressesPerClient = result.Response.MaxAddressesPerClient;
                this.IpHeaderHopCountLimit = result.Response.IpHeaderHopCountLimit;
                this.DhcpRelayHopCountLimit = result.Response.DhcpRelayHopCountLimit;
                // The response's address object is stored by reference, not cloned. This object
                // and the response message then hold the same instance.
                this.RelayAgentIPv6DA = result.Response.RelayAgentIPv6DA;
                this.RelayAgentMacDA = result.Response.RelayAgentMacDA;
                this.ServerResponseTimeout = result.Response.ServerResponseTimeout;
                this.TimerUpdateInterval = result.Response.TimerUpdateInterval;
            }
            return result;
        }

        #endregion

        #region SetIpv6DhcpNdpParametersRequest

        /// <summary>
        /// Sends a SetIpv6DhcpNdpParametersRequest.
        /// </summary>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends a SetIpv6DhcpNdpParametersRequest.
        /// </summary>
        public SetIpv6DhcpNdpParametersRequest.SendResult TrySet()
        {
            // Every local field is copied into the request, so the OLT receives the complete
            // parameter set, not only the fields that changed.
            SetIpv6DhcpNdpParametersRequest request = new SetIpv6DhcpNdpParametersRequest();
            request.ModeBits = this.ModeBits;
            request.MaxLearnedClients = this.MaxLearnedClients;
            request.MaxLearnedAddresses = this.MaxLearnedAddresses;
            request.MaxAddressesPerClient = this.MaxAddressesPerClient;
            request.IpHeaderHopCountLimit = this.IpHeaderHopCountLimit;
            request.DhcpRelayHopCountLimit = this.DhcpRelayHopCountLimit;
            request.RelayAgentIPv6DA = this.RelayAgentIPv6DA;
            request.RelayAgentMacDA = this.RelayAgentMacDA;
            request.ServerResponseTimeout = this.ServerResponseTimeout;
            request.TimerUpdateInterval = this.TimerUpdateInterval;

            // The Set result is returned without writing anything back into this object.
            SetIpv6DhcpNdpParametersRequest.SendResult result = request.TrySend(this.olt);

            return result;
        }

        #endregion

        /// <summary>
        /// Creates a new Ipv6DhcpNdpParameters instance that is a deep-copy of the current instance.
        /// If an OLT was attached to the original, it is copied to the new instance as well.
        /// </summary>
        public Ipv6DhcpNdpParametersUtil Clone()
        {
            // The OLT connection is shared with the copy, not duplicated. Both instances send
            // through the same connection.
            Ipv6DhcpNdpParametersUtil newObj = new Ipv6DhcpNdpParametersUtil(this.olt);
            newObj.ModeBits = this.ModeBits;
            newObj.MaxLearnedClients = this.MaxLearnedClients;
            newObj.MaxLearnedAddresses = this.MaxLearnedAddresses;
            newObj.MaxAddressesPerClient = this.MaxAddressesPerClient;
            newObj.IpHeaderHopCountLimit = this.IpHeaderHopCountLimit;
            newObj.DhcpRelayHopCountLimit = this.DhcpRelayHopCountLimit;
            // The address objects are cloned so that changing one in the copy does not change the
            // original. Scalar fields are copied by value.
            newObj.RelayAgentIPv6DA = this.RelayAgentIPv6DA.Clone();
            newObj.RelayAgentMacDA = this.RelayAgentMacDA.Clone();
            newObj.ServerResponseTimeout = this.ServerResponseTimeout;
            newObj.TimerUpdateInterval = this.TimerUpdateInterval;
            return newObj;
        }

        // Right now we need to expose an explicit implementation of the ICloneable interface
        // because the Clone method has a type-safe overload, but ICloneable requires that the
        // method return an object of type System.Object. In future versions of .Net we will be able
        // to mark the type-safe overload as an override.
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Tests whether this Ipv6DhcpNdpParameters instance contains the same information as the
        /// specified object of the same type.
        /// </summary>
        /// <param name="other">The other object to test.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public bool Equals(Ipv6DhcpNdpParametersUtil other)
        {
            // The connection is not compared. Two instances attached to different OLTs are equal
            // if their message fields match.
            if (other == null) return false;

            // Check for equality on all fields. Return false if there are any differences.
            if (!this.ModeBits.Equals(other.ModeBits)) return false;
            if (!this.MaxLearnedClients.Equals(other.MaxLearnedClients)) return false;
            if (!this.MaxLearnedAddresses.Equals(other.MaxLearnedAddresses)) return false;
            if (!this.MaxAddressesPerClient.Equals(other.MaxAddressesPerClient)) return false;
            if (!this.IpHeaderHopCountLimit.Equals(other.IpHeaderHopCountLimit)) return false;
            if (!this.DhcpRelayHopCountLimit.Equals(other.DhcpRelayHopCountLimit)) return false;
            // Addresses are compared with Equals, not ==, so the comparison is by value for
            // whatever those types define.
            if (!this.RelayAgentIPv6DA.Equals(other.RelayAgentIPv6DA)) return false;
            if (!this.RelayAgentMacDA.Equals(other.RelayAgentMacDA)) return false;
            if (!this.ServerResponseTimeout.Equals(other.ServerResponseTimeout)) return false;
            if (!this.TimerUpdateInterval.Equals(other.TimerUpdateInterval)) return false;

            // If we got here, everything matched and so the objects are equal.
            return true;
        }

        /// <summary>
        /// Converts this Ipv6DhcpNdpParameters object into a sequence of bytes, ready to be transmitted
        /// to an OLT.
        /// </summary>
        /// <param name="writer">A writer object to encode the message into.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The wire layout must match Unpack field for field. ModeBits is widened to 4 bytes.
            // With BinaryWriter's little-endian encoding, the fixed scalars take 4+2+2+1+1+1+1+1 =
            // 13 bytes, plus the packed IPv6 and MAC addresses.
            writer.Write((uint)this.ModeBits);
            // Each ushort is written as 2 bytes and each byte field as 1. Changing a property's
            // type changes the message length.
            writer.Write(this.MaxLearnedClients);
            writer.Write(this.MaxLearnedAddresses);
            writer.Write(this.MaxAddressesPerClient);
            writer.Write(this.IpHeaderHopCountLimit);
            writer.Write(this.DhcpRelayHopCountLimit);
            // The addresses pack themselves between the hop-count limits and the timeout fields.
            // Their position in the order is part of the format.
            this.RelayAgentIPv6DA.Pack(writer);
            this.RelayAgentMacDA.Pack(writer);
            writer.Write(this.ServerResponseTimeout);
            writer.Write(this.TimerUpdateInterval);
        }

        /// <summary>
        /// Initializes the Body portion of this message object from a sequence of bytes, such as one
        /// received from an OLT.
        /// </summary>
        /// <param name="reader">A reader object to decode the message from.</param>
        /// <exception cref="MessageUnpackException">There was a problem decoding an internal portion of the message.</exception>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Each field is read in the same order Pack wrote it. Any failure is rethrown as
            // MessageUnpackException naming that field. The original exception is not kept, and
            // the fields read before the failure stay updated.
            try { this.ModeBits = (OltIPv6ModeBits)reader.ReadUInt32(); }
            catch(Exception) { throw new MessageUnpackException("ModeBits"); }
            try { this.MaxLearnedClients = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("MaxLearnedClients"); }
            try { this.MaxLearnedAddresses = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("MaxLearnedAddresses"); }
            try { this.MaxAddressesPerClient = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("MaxAddressesPerClient"); }
            try { this.IpHeaderHopCountLimit = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("IpHeaderHopCountLimit"); }
            try { this.DhcpRelayHopCountLimit = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("DhcpRelayHopCountLimit"); }
            // The address is decoded into the instance already held, not a new one. Anything else
            // holding this reference, such as a response stored by TryGet, sees the new value.
            try { this.RelayAgentIPv6DA.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("RelayAgentIPv6DA"); }
            try { this.RelayAgentMacDA.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("RelayAgentMacDA"); }
            try { this.ServerResponseTimeout = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("ServerResponseTimeout"); }
            try { this.TimerUpdateInterval = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("TimerUpdateInterval"); }
        }
        
        #endregion        
    }
}
