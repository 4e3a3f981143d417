#region Using Directives

using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

#endregion

namespace Ixnedex.Host.Messages.Tip.Persistent {
    /// <summary>
    /// Object mapping for the IP Multicast Domain Proxy Provisioning Get/Set 
    /// Persistent messages.
    /// </summary>
    /// <remarks>This class is specialized to allow for specifying query response 
    /// rate in terms of response overall time on which proxies respond to members 
    /// instead of the robustness calculations based on a ratio of endpoints to 
    /// proxy.  The default method of calculating response rate will have each 
    /// proxy respond to each member if the proxy can accomodate the number of 
    /// members being queried.  Alternately, set the optionBits to enable response 
    /// rate limiting, which will use the generalQueryResponseTimeout value to 
    /// adjust the rate of response to higher or lower than the default.  This is a useful 
    /// option when you do not want every proxy to respond to every member, thus can 
    /// reduce the total number of join messages being sent by the proxies.
    /// </remarks>
    public class OltIPMulticastDomainProxyProvisioningUtil : PackableNotifyBase, ICloneable, IEquatable<OltIPMulticastDomainProxyProvisioningUtil> {
        #region Private member variables

        /// <summary>
        /// Only TryGet and TrySet use this, passing it to the request. It may be null when the
        /// parameterless constructor is used, so call ReInitializeOltConnection before either.
        /// </summary>
        OltCommunication olt;
        private UInt16 domainId;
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
        private OltIgmpOptions optionBits;
        private IpAddress proxyIPv4Addr;
        private Ipv6Address proxyIPv6Addr;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="OltIPMulticastDomainProxyProvisioningUtil"/> class.
        /// </summary>
        /// <param name="olt">Communication object to be used to send/receive messages to/from PON hardware.</param>
        public OltIPMulticastDomainProxyProvisioningUtil(OltCommunication olt) {
            // The connection is stored first. The fields below are then given explicit zero
            // defaults, and the address fields get fresh instances so that Pack, Unpack and Equals
            // never meet a null address.
            ReInitializeOltConnection(olt);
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
            // The address fields start non-null, and their setters reject null. Pack, Unpack,
            // Clone and Equals all rely on this and call the addresses without checking.
            this.proxyIPv4Addr = new IpAddress();
            this.proxyIPv6Addr = new Ipv6Address();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OltIPMulticastDomainProxyProvisioningUtil"/> class.
        /// </summary>
        public OltIPMulticastDomainProxyProvisioningUtil() : this((OltCommunication)null) { }
        #endregion

        #region Public Properties


        /// <summary>
        /// Gets or sets the domain id. 1-65535
        /// </summary>
        /// <value>The domain id.</value>
        public UInt16 DomainId {
            get { return this.domainId; }
            set {
                // Assigning the current value returns early, so PropertyChanged is raised only on
                // a real change. Every setter below follows the same pattern.
                if (value == this.DomainId) return;
                this.domainId = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DomainId"));
            }
        }

        /// <summary>
        /// Gets or sets the NNI port bitmap to match for receiving upstream IGMP. 
        /// Bit 0: NNI Port 0, Bit 1: NNI 1, etc.
        /// </summary>
        /// <value>The NNI port bitmap.</value>
        public UInt32 NniPortBitmap {
            get { return this.nniPortBitmap; }
            set {
                if (value == this.NniPortBitmap) return;
                this.nniPortBitmap = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("NniPortBitmap"));
            }
        }

        /// <summary>
        /// Gets or sets the EPON port bitmap to match when sending  IGMP queries in this domain
        /// and also to populate a port in the member join table on IGMP join.
        /// </summary>
        /// <value>The epon port bitmap.</value>
        public UInt32 EponPortBitmap {
            get { return this.eponPortBitmap; }
            set {
                if (value == this.EponPortBitmap) return;
                this.eponPortBitmap = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("EponPortBitmap"));
            }
        }


        /// <summary>
        /// Gets or sets the minimum bw (bytes/s) to use when sending IGMP query in this domain.
        /// </summary>
        /// <value>The min bw.</value>
        public UInt32 MinBw {
            get { return this.minBw; }
            set {
                if (value == this.MinBw) return;
                this.minBw = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MinBw"));
            }
        }


        /// <summary>
        /// Gets or sets the maximum bw used for sending query messages to the olt ip multicast domain. (bytes/s).
        /// </summary>
        /// <value>The max bw.</value>
        public UInt32 MaxBw {
            get { return this.maxBw; }
            set {
                if (value == this.MaxBw) return;
                this.maxBw = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MaxBw"));
            }
        }

        /// <summary>
        /// Gets or sets the default bw.
        /// </summary>
        /// <value>The default bw.</value>
        public UInt32 DefaultBw {
            get { return this.defaultBw; }
            set {
                if (value == this.DefaultBw) return;
                this.defaultBw = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DefaultBw"));
            }
        }


        /// <summary>
        /// Gets or sets the max groups. This value is used for maximum group capacity on a link.
        /// </summary>
        /// <value>The max groups.</value>
        public UInt16 MaxGroups {
            get { return this.maxGroups; }
            set {
                if (value == this.MaxGroups) return;
                this.maxGroups = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MaxGroups"));
            }
        }


        /// <summary>
        /// Gets or sets the min groups. This value is used to set the minimum number of groups that can exists on a link.
        /// </summary>
        /// <value>The min groups.</value>
        public UInt16 MinGroups {
            get { return this.minGroups; }
            set {
                if (value == this.MinGroups) return;
                this.minGroups = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MinGroups"));
            }
        }


        /// <summary>
        /// Gets or sets the robustness count, the number of query sequence messages 
        /// to send before to remove an endpoint from joined membership,shall be configurable from 0 to 8 and 
        /// the default value shall be 2. current value not used on hardware--always has default value.
        /// </summary>
        /// <value>The robustness count.</value>
        public UInt16 RobustnessCount {
            get { return this.robustnessCount; }
            set {
                if (value == this.RobustnessCount) return;
                this.robustnessCount = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("RobustnessCount"));
            }
        }


        /// <summary>
        /// Gets or sets the general query interval, in seconds, default is 125
        /// </summary>
        /// <value>The general query interval.</value>
        public UInt16 GeneralQueryInterval {
            get { return this.generalQueryInterval; }
            set {
                if (value == this.GeneralQueryInterval) return;
                this.generalQueryInterval = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("GeneralQueryInterval"));
            }
        }


        /// <summary>
        /// Gets or sets the general query response timeout, sent in the max response code field of the
        /// IPMC membership query.
        /// </summary>
        /// <value>The general query response timeout.</value>
        public UInt16 GeneralQueryResponseTimeout {
            get { return this.generalQueryResponseTimeout; }
            set {
                if (value == this.GeneralQueryResponseTimeout) return;
                this.generalQueryResponseTimeout = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("GeneralQueryResponseTimeout"));
            }
        }

        /// <summary>
        /// Gets or sets the general query response window, bound in seconds over which proxy hosts shall respond
        /// to a general multicast membership query. shall be configurable from 1 
        /// to 65535 ms and the default value shall be 10 seconds.
        /// </summary>
        /// <value>The general query response window.</value>
        public UInt16 GeneralQueryResponseWindow {
            get { return this.generalQueryResponseWindow; }
            set {
                if (value == this.GeneralQueryResponseWindow) return;
                this.generalQueryResponseWindow = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("GeneralQueryResponseWindow"));
            }
        }


        /// <summary>
        /// Gets or sets the startup repetition count. The number of consecutive query messages a host sends when the multicast VLAN and proxy
        /// are initialized, or when the ONU detects that the multicast VLAN tag is not correctly added to packets.
        /// </summary>
        /// <value>The start query count.</value>
        public UInt16 StartQueryCount {
            get { return this.startQueryCount; }
            set {
                if (value == this.StartQueryCount) return;
                this.startQueryCount = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("StartQueryCount"));
            }
        }

        /// <summary>
        /// Gets or sets the start query interval, the delay in seconds between startup query messages.
        /// </summary>
        /// <value>The start query interval.</value>
        public UInt16 StartQueryInterval {
            get { return this.startQueryInterval; }
            set {
                if (value == this.StartQueryInterval) return;
                this.startQueryInterval = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("StartQueryInterval"));
            }
        }

        /// <summary>
        /// Gets or sets the last member query count or the number of query messages sent when host receives a leaving.
        /// </summary>
        /// <value>The last mem query count.</value>
        public UInt16 LastMemQueryCount {
            get { return this.lastMemQueryCount; }
            set {
                if (value == this.LastMemQueryCount) return;
                this.lastMemQueryCount = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("LastMemQueryCount"));
            }
        }

        /// <summary>
        /// Gets or sets the last member query interval, the delay in seconds between group specific query messages.
        /// </summary>
        /// <value>The last mem query interval.</value>
        public UInt16 LastMemQueryInterval {
            get { return this.lastMemQueryInterval; }
            set {
                if (value == this.LastMemQueryInterval) return;
                this.lastMemQueryInterval = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("LastMemQueryInterval"));
            }
        }

        /// <summary>
        /// Gets or sets the last member query response window over which the proxy hosts respond
        /// to an group specific query.
        /// </summary>
        /// <value>The last mem query response window.</value>
        public UInt16 LastMemQueryResponseWindow {
            get { return this.lastMemQueryResponseWindow; }
            set {
                if (value == this.LastMemQueryResponseWindow) return;
                this.lastMemQueryResponseWindow = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("LastMemQueryResponseWindow"));
            }
        }

        /// <summary>
        /// Gets or sets the rexmit count, the number of consecutive startup query messages a proxy initiates 
        /// in response to a join. Set to a value greater than one to minimize join latency.
        /// </summary>
        /// <value>The rexmit count.</value>
        public UInt16 RexmitCount {
            get { return this.rexmitCount; }
            set {
                if (value == this.RexmitCount) return;
                this.rexmitCount = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("RexmitCount"));
            }
        }

        /// <summary>
        /// Gets or sets the rexmit interval, the delay in seconds between consecutive startup query messages a proxy initiates, from 1 to the generalQueryInterval value.
        /// </summary>
        /// <value>The rexmit interval.</value>
        public UInt16 RexmitInterval {
            get { return this.rexmitInterval; }
            set {
                if (value == this.RexmitInterval) return;
                this.rexmitInterval = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("RexmitInterval"));
            }
        }
        

        /// <summary>
        /// Gets or sets the option bits. See the OltIgmpOptions description for more information.
        /// </summary>
        /// <value>The option bits.</value>
        public OltIgmpOptions OptionBits {
            get { return this.optionBits; }
            set {
                if (value == this.OptionBits) return;
                this.optionBits = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("OptionBits"));
            }
        }

        /// <summary>
        /// Gets or sets the proxy I pv4 addr. The proxy ipv4 addr can be fixed by setting a value on the 
        /// OLT, or learned by clearing (all zeros) gets its value from a dhcp server that sends dhcp response messages 
        /// over the nni. This cannot/shall not be provisioned to a value for the IPV6 address. Acceptable 
        /// values for setting DHCP mode are [0,0,0,0] or [255, 255, 255, 255].
        /// </summary>
        /// <value>The proxy I pv4 addr.</value>
        public IpAddress ProxyIPv4Addr {
            get { return this.proxyIPv4Addr; }
            set {
                // The equality check runs before the null check. Because the field is never null,
                // assigning null always reaches the ArgumentNullException.
                if (value == this.ProxyIPv4Addr) return;
                if (value == null) throw new ArgumentNullException();
                this.proxyIPv4Addr = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ProxyIPv4Addr"));
            }
        }

        /// <summary>
        /// Gets or sets the proxy I pv6 addr. An non zero value sets the proxy IP address 
        /// for matching against an IGMP join, or sending an IGMP query. 
        /// </summary>
        /// <value>The proxy I pv6 addr.</value>
        public Ipv6Address ProxyIPv6Addr {
            get { return this.proxyIPv6Addr; }
            set {
                if (value == this.ProxyIPv6Addr) return;
                if (value == null) throw new ArgumentNullException();
                this.proxyIPv6Addr = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ProxyIPv6Addr"));
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Used to re-initialize the communication frame work using a different olt communications.
        /// </summary>
        /// <param name="olt">The olt. This should be the same one used to originally construct the object.</param>
        public void ReInitializeOltConnection(OltCommunication olt) {
            // Only the reference is replaced. No field values are reset, and nothing is sent to
            // the hardware.
            this.olt = olt;
        }


        /// <summary>
        /// Attempts to get the currently used multicast domain proxy provisioning settings.
        /// </summary>
        /// <exception cref="System.TimeoutException">Timeout occurred during send and wait.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.AsynchronousErrorException">An error message was received, that was not an acknowledgment.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.UnexpectedMessageException">Received an incorrect response type</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.UnmatchedAcknowledgmentException"> on a timeout</exception>
        public void Get() {
            // This calls TryGet, so the fields are updated on success before any error is turned
            // into an exception.
            this.TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Gets multicast domain proxy settings.
        /// </summary>
        /// <returns>Non-null result. Check IsSuccess against null for likely response.</returns>
        public GetOltIPMulticastDomainProxyProvisioningRequest.SendResult TryGet() {
            // Only DomainId goes into the request. It selects which domain's settings the response
            // carries.
            GetOltIPMulticastDomainProxyProvisioningRequest request = new GetOltIPMulticastDomainProxyProvisioningRequest();
            request.DomainId = this.DomainId;
            GetOltIPMulticastDomainProxyProvisioningRequest.SendResult sendResult = request.TrySend(olt);

            // On failure every field keeps its previous value. On success each field is set
            // through its property, so listeners see one PropertyChanged for each field that
            // actually differs.
            if (sendResult.IsSuccess) {
                this.DomainId = sendResult.Response.DomainId;
                this.NniPortBitmap = sendResult.Response.NniPortBitmap;
                this.EponPortBitmap = sendResult.Response.EponPortBitmap;
                this.MinBw = sendResult.Response.MinBw;
                this.MaxBw = sendResult.Response.MaxBw;
                this.DefaultBw = sendResult.Response.DefaultBw;
                this.MaxGroups = sendResult.Response.MaxGroups;
                this.MinGroups = sendResult.Response.MinGroups;
                this.RobustnessCount = sendResult.Response.RobustnessCount;
                this.GeneralQueryInterval = sendResult.Response.GeneralQueryInterval;
                this.GeneralQueryResponseTimeout = sendResult.Response.GeneralQueryResponseTimeout;
                this.GeneralQueryResponseWindow = sendResult.Response.GeneralQueryResponseWindow;
                this.StartQueryCount = sendResult.Response.StartQueryCount;
                this.StartQueryInterval = sendResult.Response.StartQueryInterval;
                this.LastMemQueryCount = sendResult.Response.LastMemQueryCount;
                this.LastMemQueryInterval = sendResult.Response.LastMemQueryInterval;
                this.LastMemQueryResponseWindow = sendResult.Response.LastMemQueryResponseWindow;
                this.RexmitCount = sendResult.Response.RexmitCount;
                this.RexmitInterval = sendResult.Response.RexmitInterval;
                this.OptionBits = sendResult.Response.OptionBits;
                // The address objects are assigned from the response rather than cloned, unlike in
                // Clone.
                this.ProxyIPv4Addr = sendResult.Response.ProxyIPv4Addr;
                this.ProxyIPv6Addr = sendResult.Response.ProxyIPv6Addr;
            }
            return sendResult;
        }


        /// <summary>
        /// Attempts to connect to the specified OLT and sets the multicast domain proxy provisioning.
        /// </summary>
        /// <exception cref="System.TimeoutException">Timeout occurred during send and wait.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.AsynchronousErrorException">An error message was received, that was not an acknowledgment.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.UnexpectedMessageException">Received an incorrect response type</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.UnmatchedAcknowledgmentException"> Acknowledgment ID does not match on a timeout</exception>
        public void Set() {
            // This calls TrySet and converts an unsuccessful result into the documented
            // exceptions.
            this.TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sets multicast domain proxy provisioning.
        /// </summary>
        /// <returns>Non-null result. Check IsSuccess against null for likely response.</returns>
        public SetOltIPMulticastDomainProxyProvisioningRequest.SendResult TrySet() {
            // Every property is copied into the request, so a Set always sends the whole
            // configuration and not just the changed fields.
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
            request.ProxyIPv4Addr = this.ProxyIPv4Addr;
            request.ProxyIPv6Addr = this.ProxyIPv6Addr;

            SetOltIPMulticastDomainProxyProvisioningRequest.SendResult sendResult = request.TrySend(olt);

            // Only DomainId is read back from the response. The other fields keep the values that
            // were sent.
            if (sendResult.IsSuccess) {
                this.DomainId = sendResult.Response.DomainId;
            }
            return sendResult;
        }
        #endregion

        #region IEquatable<OltIPMulticastDomainProxyProvisioningUtil> + ICloneable Members

        /// <summary>
        /// Clone() Clones this instance of the OltIPMulticastDomainProxyProvisioningUtil object.
        /// </summary>
        /// <returns>New copy of the OltIPMulticastDomainProxyProvisioningUtil object with the same values as the original</returns>
        public OltIPMulticastDomainProxyProvisioningUtil Clone() {
            // The copy shares the same connection object as this instance. Fields are set through
            // the properties, which raise PropertyChanged only on the new instance.
            OltIPMulticastDomainProxyProvisioningUtil newObj = new OltIPMulticastDomainProxyProvisioningUtil(this.olt);
            newObj.DomainId = this.DomainId;
            newObj.NniPortBitmap = this.NniPortBitmap;
            newObj.EponPortBitmap = this.EponPortBitmap;
            newObj.MinBw = this.MinBw;
            newObj.MaxBw = this.MaxBw;
            newObj.DefaultBw = this.DefaultBw;
            newObj.MaxGroups = this.MaxGroups;
            newObj.MinGroups = this.MinGroups;
            newObj.RobustnessCount = this.RobustnessCount;
            newObj.GeneralQueryInterval = this.GeneralQueryInterval;
            newObj.GeneralQueryResponseTimeout = this.GeneralQueryResponseTimeout;
            newObj.GeneralQueryResponseWindow = this.GeneralQueryResponseWindow;
            newObj.StartQueryCount = this.StartQueryCount;
            newObj.StartQueryInterval = this.StartQueryInterval;
            newObj.LastMemQueryCount = this.LastMemQueryCount;
            newObj.LastMemQueryInterval = this.LastMemQueryInterval;
            newObj.LastMemQueryResponseWindow = this.LastMemQueryResponseWindow;
            newObj.RexmitCount = this.RexmitCount;
            newObj.RexmitInterval = this.RexmitInterval;
            newObj.OptionBits = this.OptionBits;
            // The addresses are cloned so that unpacking into or changing the copy does not alter
            // this instance's addresses.
            newObj.ProxyIPv4Addr = this.ProxyIPv4Addr.Clone();
            newObj.ProxyIPv6Addr = this.ProxyIPv6Addr.Clone();
            return newObj;
        }

        object ICloneable.Clone() {
            return this.Clone();
        }

        public bool Equals(OltIPMulticastDomainProxyProvisioningUtil other)  {
            if (other == null) return false;
            // The connection is not compared, so two instances bound to different hardware are
            // equal when all their settings match.
            return this.DomainId.Equals(other.DomainId) && this.NniPortBitmap.Equals(other.NniPortBitmap) && this.EponPortBitmap.Equals(other.EponPortBitmap) && this.MinBw.Equals(other.MinBw) && this.MaxBw.Equals(other.MaxBw) && this.DefaultBw.Equals(other.DefaultBw) && this.MaxGroups.Equals(other.MaxGroups) && this.MinGroups.Equals(other.MinGroups) && this.RobustnessCount.Equals(other.RobustnessCount) && this.GeneralQueryInterval.Equals(other.GeneralQueryInterval) && this.GeneralQueryResponseTimeout.Equals(other.GeneralQueryResponseTimeout) && this.GeneralQueryResponseWindow.Equals(other.GeneralQueryResponseWindow) && this.StartQueryCount.Equals(other.StartQueryCount) && this.StartQueryInterval.Equals(other.StartQueryInterval) && this.LastMemQueryCount.Equals(other.LastMemQueryCount) && this.LastMemQueryInterval.Equals(other.LastMemQueryInterval) && this.LastMemQueryResponseWindow.Equals(other.LastMemQueryResponseWindow) && this.RexmitCount.Equals(other.RexmitCount) && this.RexmitInterval.Equals(other.RexmitInterval) && this.OptionBits.Equals(other.OptionBits) && this.ProxyIPv4Addr.Equals(other.ProxyIPv4Addr) && this.ProxyIPv6Addr.Equals(other.ProxyIPv6Addr);
        }

        #endregion

        #region Pack/Unpack
        /// <summary>
        /// Packs the to byte array.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void Pack(BinaryWriter writer) {
            // The field order and widths here must match Unpack exactly. Before the addresses this
            // writes 50 bytes: DomainId takes 2, the five UInt32 fields take 20, and the fourteen
            // UInt16 values, OptionBits included, take 28. BinaryWriter writes each value
            // little-endian.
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
            // OptionBits is always written as two bytes, whatever the enum's underlying type. Any
            // flag above bit 15 would be lost here.
            writer.Write((UInt16) this.OptionBits);
            // The IPv4 address is written before the IPv6 address, and Unpack reads them in that
            // same order.
            ProxyIPv4Addr.Pack(writer);
            ProxyIPv6Addr.Pack(writer);
        }

        /// <summary>
        /// Pass a byte array to unpack the raw byte values into the appropriate 
        /// members for this instance.
        /// </summary>
        /// <param name="reader">The reader to unpack from. A MessageUnpackException naming the field 
        /// is thrown if a value cannot be read. </param>
        public override void Unpack(BinaryReader reader) {
            // Each field is read in Pack's order, and any read failure is rethrown naming that
            // field. Fields read before the failure keep their new values, so a failed Unpack can
            // leave the object partly updated.
            try { this.DomainId = reader.ReadUInt16();}
            catch (Exception) { throw new MessageUnpackException("DomainId"); }      
       
            try { this.NniPortBitmap = reader.ReadUInt32();}
            catch (Exception) { throw new MessageUnpackException("NniPortBitmap"); }      
       
            try { this.EponPortBitmap = reader.ReadUInt32();}
            catch (Exception) { throw new MessageUnpackException("EponPortBitmap"); }      
       
            try { this.MinBw = reader.ReadUInt32();}
            catch (Exception) { throw new MessageUnpackException("MinBw"); }      
       
            try { this.MaxBw = reader.ReadUInt32();}
            catch (Exception) { throw new MessageUnpackException("MaxBw"); }      
       
            try { this.DefaultBw = reader.ReadUInt32();}
            catch (Exception) { throw new MessageUnpackException("DefaultBw"); }      
       
            try { this.MaxGroups = reader.ReadUInt16();}
            catch (Exception) { throw new MessageUnpackException("MaxGroups"); }      
       
            try { this.MinGroups = reader.ReadUInt16();}
            catch (Exception) { throw new MessageUnpackException("MinGroups"); }      
       
            try { this.RobustnessCount = reader.ReadUInt16();}
            catch (Exception) { throw new MessageUnpackException("RobustnessCount"); }      
       
            try { this.GeneralQueryInterval = reader.ReadUInt16();}
            catch (Exception) { throw new MessageUnpackException("GeneralQueryInterval"); }      
       
            try { this.GeneralQueryResponseTimeout = reader.ReadUInt16();}
            catch (Exception) { throw new MessageUnpackException("GeneralQueryResponseTimeout"); }      
       
            try { this.GeneralQueryResponseWindow = reader.ReadUInt16();}
            catch (Exception) { throw new MessageUnpackException("GeneralQueryResponseWindow"); }      
       
            try { this.StartQueryCount = reader.ReadUInt16();}
            catch (Exception) { throw new MessageUnpackException("StartQueryCount"); }      
       
            try { this.StartQueryInterval = reader.ReadUInt16();}
            catch (Exception) { throw new MessageUnpackException("StartQueryInterval"); }      
       
            try { this.LastMemQueryCount = reader.ReadUInt16();}
            catch (Exception) { throw new MessageUnpackException("LastMemQueryCount"); }      
       
            try { this.LastMemQueryInterval = reader.ReadUInt16();}
            catch (Exception) { throw new MessageUnpackException("LastMemQueryInterval"); }      
       
            try { this.LastMemQueryResponseWindow = reader.ReadUInt16();}
            catch (Exception) { throw new MessageUnpackException("LastMemQueryResponseWindow"); }      
       
            try { this.RexmitCount = reader.ReadUInt16();}
            catch (Exception) { throw new MessageUnpackException("RexmitCount"); }      
       
            try { this.RexmitInterval = reader.ReadUInt16();}
            catch (Exception) { throw new MessageUnpackException("RexmitInterval"); }      
       
            // The two bytes are cast straight to the enum, so values with no named flag are kept
            // as they are.
            try { this.OptionBits = (OltIgmpOptions) reader.ReadUInt16();}
            catch (Exception) { throw new MessageUnpackException("OptionBits"); }      
       
            // The addresses are unpacked into the existing instances rather than replaced, so
            // Unpack raises no PropertyChanged for them.
            try { this.ProxyIPv4Addr.Unpack(reader);}
            catch (Exception) { throw new MessageUnpackException("ProxyIPv4Addr"); }      
       
            try { this.ProxyIPv6Addr.Unpack(reader);}
            catch (Exception) { throw new MessageUnpackException("ProxyIPv6Addr"); }      
        }  

        #endregion

    }
}
