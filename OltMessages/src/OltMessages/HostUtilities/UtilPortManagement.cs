/*
 * Keeps port and bridging configuration as local objects that are read from and written to the OLT
 * through the provisioning layer. Each class holds plain fields behind properties. Refresh
 * overwrites all of them from ProvPort or ProvOlt, and Commit sends the settable ones back with
 * ManagementOlt.PerformNetworkOperations run before and after. Changing a property does nothing on
 * the device until Commit runs, and Default likewise only rewrites the local bridging fields.
 */
using Utilities;

namespace OltMessages.HostUtilities
{
    /// <summary>
    /// Settings for the single port held in port, which Refresh, Commit, Enable and Disable all use
    /// to address the device.
    /// </summary>
    public class UtilPortManagement : UtilityBase
    {
        /// <summary>
        /// Refresh also overwrites this with the label returned for the port.
        /// </summary>
        private PortLabel port;
        private PortSpeed speed;
        private PortDuplex duplex;
        private PortFlowControl flow;
        private PortNegotiation negotiation;
        private PortMdiMode mdi;
        private PortFecMode upstreamFec;
        private PortFecMode downstreamFec;
        /// <summary>
        /// Refresh fills portStatus and linkStatus, but Commit does not send them, so setting them
        /// changes only the local copy.
        /// </summary>
        private PortStatus portStatus;
        private PortLinkStatus linkStatus;

        public PortLabel Port
        {
            get
            {
                return port;
            }
            set
            {
                port = value;
            }
        }

        public PortSpeed Speed
        {
            get
            {
                return speed;
            }
            set
            {
                speed = value;
            }
        }

        public PortDuplex Duplex
        {
            get
            {
                return duplex;
            }
            set
            {
                duplex = value;
            }
        }

        public PortFlowControl Flow
        {
            get
            {
                return flow;
            }
            set
            {
                flow = value;
            }
        }

        public PortNegotiation Negotiation
        {
            get
            {
                return negotiation;
            }
            set
            {
                negotiation = value;
            }
        }

        public PortMdiMode Mdi
        {
            get
            {
                return mdi;
            }
            set
            {
                mdi = value;
            }
        }

        public PortFecMode UpstreamFec
        {
            get
            {
                return upstreamFec;
            }
            set
            {
                upstreamFec = value;
            }
        }

        public PortFecMode DownstreamFec
        {
            get
            {
                return downstreamFec;
            }
            set
            {
                downstreamFec = value;
            }
        }

        public PortStatus PortStatus
        {
            get
            {
                return portStatus;
            }
            set
            {
                portStatus = value;
            }
        }

        public PortLinkStatus LinkStatus
        {
            get
            {
                return linkStatus;
            }
            set
            {
                linkStatus = value;
            }
        }

        /// <summary>
        /// Runs preOp, applies the eight settable values to the port in this parameter order, then
        /// runs postOp. If SetPortManagement throws, postOp never runs.
        /// </summary>
        public void Commit(NetworkOperation preOp, NetworkOperation postOp)
        {
            ManagementOlt.PerformNetworkOperations(preOp);
            ProvPort.SetPortManagement(port,
                speed,
                duplex,
                flow,
                negotiation,
                mdi,
                upstreamFec,
                downstreamFec);
            ManagementOlt.PerformNetworkOperations(postOp);
        }

        public void Commit()
        {
            // This branch covers EPON ports on the OLT itself, where the port MAC equals the OLT
            // MAC and the label is below numEponPorts. With 4 EPON ports, labels below 4 take this
            // path. Label 4, or any port on another MAC, uses Reliable before and after.
            if ((ManagementOlt.OltInfo.oltMac == port.portMac) && (port.portLabel < ManagementOlt.OltInfo.numEponPorts))
            {
                Commit(NetworkOperation.Upstream, NetworkOperation.UpstreamAndDownstream);
            }
            else
            {
                Commit(NetworkOperation.Reliable, NetworkOperation.Reliable);
            }
        }

        public void Refresh()
        {
            // Every local field is replaced, including port, so any edits made since the last
            // Commit are discarded.
            UtilPortManagement oStatus = ProvPort.GetPortManagement(port);
            port = oStatus.port;
            speed = oStatus.speed;
            duplex = oStatus.duplex;
            flow = oStatus.flow;
            negotiation = oStatus.negotiation;
            mdi = oStatus.mdi;
            upstreamFec = oStatus.upstreamFec;
            downstreamFec = oStatus.downstreamFec;
            portStatus = oStatus.portStatus;
            linkStatus = oStatus.linkStatus;
        }

        /// <summary>
        /// Enable and Disable act on the device at once, with no network operations around them and
        /// no need for Commit.
        /// </summary>
        public void Enable()
        {
            ProvPort.EnablePort(port);
        }

        public void Disable()
        {
            ProvPort.DisablePort(port);
        }
    }

    /// <summary>
    /// OLT-wide bridging options. The byte fields are passed to ProvOlt unchanged, with no range
    /// checks here.
    /// </summary>
    public class UtilityOltBridgingOptions : UtilityBase
    {
        /// <summary>
        /// The age limit is the only 32-bit option. Every other option is a single byte.
        /// </summary>
        uint learnedEntryAgeLimit;
        byte downstreamFramesResetAge;
        byte numberOfBridgedVlans;
        byte allowSimpleBridging;
        byte macLearningOverwrite;
        byte discardUnknownMac;
        byte allowTaggedFramesOnSimpleBridge;

        public uint LearnedEntryAgeLimit
        {
            get
            {
                return learnedEntryAgeLimit;
            }
            set
            {
                learnedEntryAgeLimit = value;
            }
        }

        public byte DownstreamFramesResetAge
        {
            get
            {
                return downstreamFramesResetAge;
            }
            set
            {
                downstreamFramesResetAge = value;
            }
        }

        public byte NumberOfBridgedVlans
        {
            get
            {
                return numberOfBridgedVlans;
            }
            set
            {
                numberOfBridgedVlans = value;
            }
        }

        public byte AllowSimpleBridging
        {
            get
            {
                return allowSimpleBridging;
            }
            set
            {
                allowSimpleBridging = value;
            }
        }

        public byte MacLearningOverwrite
        {
            get
            {
                return macLearningOverwrite;
            }
            set
            {
                macLearningOverwrite = value;
            }
        }

        public byte DiscardUnknownMac
        {
            get
            {
                return discardUnknownMac;
            }
            set
            {
                discardUnknownMac = value;
            }
        }

        public byte AllowTaggedFramesOnSimpleBridge
        {
            get
            {
                return allowTaggedFramesOnSimpleBridge;
            }
            set
            {
                allowTaggedFramesOnSimpleBridge = value;
            }
        }

        public void Refresh()
        {
            // Values come from a new object returned by ProvOlt, and each one replaces the
            // matching local field.
            UtilityOltBridgingOptions options = ProvOlt.GetBridgingOptions();
            learnedEntryAgeLimit = options.learnedEntryAgeLimit;
            downstreamFramesResetAge = options.downstreamFramesResetAge;
            numberOfBridgedVlans = options.numberOfBridgedVlans;
            allowSimpleBridging = options.allowSimpleBridging;
            macLearningOverwrite = options.macLearningOverwrite;
            discardUnknownMac = options.discardUnknownMac;
            allowTaggedFramesOnSimpleBridge = options.allowTaggedFramesOnSimpleBridge;
        }

        /// <summary>
        /// Runs preOp, then applies the seven option values in declaration order, then runs postOp.
        /// </summary>
        public void Commit(NetworkOperation preOp, NetworkOperation postOp)
        {
            ManagementOlt.PerformNetworkOperations(preOp);
            ProvOlt.SetBridgingOptions(learnedEntryAgeLimit,
                                          downstreamFramesResetAge,
                                          numberOfBridgedVlans,
                                          allowSimpleBridging,
                                          macLearningOverwrite,
                                          discardUnknownMac,
                                          allowTaggedFramesOnSimpleBridge);
            ManagementOlt.PerformNetworkOperations(postOp);
        }

        public void Commit()
        {
            // Behaves like Commit(Upstream, UpstreamAndDownstream). Unlike the port class, it
            // makes no choice based on which port is involved.
            ManagementOlt.PerformNetworkOperations(NetworkOperation.Upstream);
            ProvOlt.SetBridgingOptions(learnedEntryAgeLimit,
                downstreamFramesResetAge,
                numberOfBridgedVlans,
                allowSimpleBridging,
                macLearningOverwrite,
                discardUnknownMac,
                allowTaggedFramesOnSimpleBridge);
            ManagementOlt.PerformNetworkOperations(NetworkOperation.UpstreamAndDownstream);
        }

        /// <summary>
        /// Resets only the local fields to ProvOlt's defaults. Call Commit afterwards to apply them
        /// to the OLT.
        /// </summary>
        public void Default()
        {
            learnedEntryAgeLimit = ProvOlt.DefaultLearnedEntryAgeLimit;
            downstreamFramesResetAge = ProvOlt.DefaultDownstreamFrameResetAge;
            numberOfBridgedVlans = ProvOlt.DefaultNumberOfBridgedVlans;
            allowSimpleBridging = ProvOlt.DefaultAllowSimpleBridging;
            macLearningOverwrite = ProvOlt.DefaultMacLearningOverwrite;
            discardUnknownMac = ProvOlt.DefaultDiscardUnknownMac;
            allowTaggedFramesOnSimpleBridge = ProvOlt.DefaultAllowTaggedFramesOnSimpleBridge;
        }
    }
}
