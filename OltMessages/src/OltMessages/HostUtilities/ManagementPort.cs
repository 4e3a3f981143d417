using Utilities;

namespace OltMessages.HostUtilities
{
    public class ManagementPort
    {
        /// <summary>
        /// get the cuurent port speed
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public static PortSpeed GetCurrentPortSpeed(PortLabel port)
        {
            return ProvPort.GetPortManagement(port).Speed;
        }

        /// <summary>
        /// Sets configuration on a [set] of ports
        /// </summary>
        /// <param name="up"></param>
        /// <param name="dn"></param>
        /// <param name="oltEpons"></param>
        public static void SetPortFec(NetworkOperation preOp, NetworkOperation postOp, PortFecMode up, PortFecMode dn, params PortLabel[] oltEpons)
        {
            // The pre-operation runs once, before any port is touched, even when the port list is
            // empty.
            ManagementOlt.PerformNetworkOperations(preOp);
            foreach (var port in oltEpons)
            {
                // The current settings are read per port so that speed, duplex, flow, negotiation
                // and MDI are written back unchanged and only the two FEC modes differ.
                var configuration = ProvPort.GetPortManagement(port);
                //set the port to the appropriate config
                ProvPort.SetPortManagement(configuration.Port,
                            configuration.Speed,
                            configuration.Duplex,
                            configuration.Flow,
                            configuration.Negotiation,
                            configuration.Mdi,
                            up,
                            dn);
            }
            // The post-operation runs once after all ports are written; an exception from any port
            // skips it.
            ManagementOlt.PerformNetworkOperations(postOp);
        }

        /// <summary>
        /// Always uses the default-terminal operations, without checking which terminal the ports
        /// belong to.
        /// </summary>
        public static void SetPortFec(PortFecMode up, PortFecMode dn, params PortLabel[] oltEpons)
        {
            SetPortFec(NetworkOperation.FireDatapathStatusChanges,
                       NetworkOperation.UpdateCamAndBuildDb,
                       up, dn, oltEpons);
        }

        /// <summary>
        /// Set the specified port configuration. Configuration will not be manipulated
        /// </summary>
        /// <param name="speed"></param>
        /// <param name="duplex"></param>
        /// <param name="flow"></param>
        /// <param name="negotiation"></param>
        /// <param name="mdi"></param>
        /// <param name="ports"></param>
        public static void SetPortConfig(NetworkOperation preOp, NetworkOperation postOp, PortSpeed speed,
                                                                 PortDuplex duplex,
                                                                 PortFlowControl flow,
                                                                 PortNegotiation negotiation,
                                                                 PortMdiMode mdi,
                                                                 params PortLabel[] ports)
        {
            ManagementOlt.PerformNetworkOperations(preOp);
            foreach (var port in ports)
            {
                // Read back only to keep each port's existing upstream and downstream FEC, which
                // this call never changes.
                var configuration = ProvPort.GetPortManagement(port);
                //set the port to the appropriate config
                ProvPort.SetPortManagement(configuration.Port,
                            speed,
                            duplex,
                            flow,
                            negotiation,
                            mdi,
                            configuration.UpstreamFec,
                            configuration.DownstreamFec);
            }
            ManagementOlt.PerformNetworkOperations(postOp);
        }

        /// <summary>
        /// Set the specified port configuration. Configuration will not be manipulated
        /// This caharage will automatically call back networkoperations is any of the
        /// specified porsts are on the default olt.
        /// </summary>
        /// <param name="speed"></param>
        /// <param name="duplex"></param>
        /// <param name="flow"></param>
        /// <param name="negotiation"></param>
        /// <param name="mdi"></param>
        /// <param name="ports"></param>
        public static void SetPortConfig(PortSpeed speed, PortDuplex duplex, PortFlowControl flow,
                                                          PortNegotiation negotiation, PortMdiMode mdi, params PortLabel[] ports)
        {
            // Both operations default to a full network repull, used when no listed port is on the
            // default line terminal.
            var preOp = NetworkOperation.RepullNetwork;
            var postOp = NetworkOperation.RepullNetwork;
            //is the default olt on the list of ports to change configuration for?
            foreach (var port in ports)
                if (port.portMac == ManagementOlt.OltInfo.oltMac)
                {
                    // When the default terminal is affected, status changes are fired first and
                    // the CAM and database are rebuilt after, in place of the repull.
                    preOp = NetworkOperation.FireDatapathStatusChanges;
                    postOp = NetworkOperation.UpdateCamAndBuildDb;
                }

            SetPortConfig(preOp, postOp,
                          speed, duplex, flow, negotiation, mdi, ports);
        }
    }

}
