/*
 * Moves a personality profile between a PersTree and a device over TFTP, and also lists the MAC
 * addresses of discovered links. Each public operation uses the connection passed to the
 * constructor when there is one. Otherwise it opens its own connection from the host and OLT
 * addresses and disconnects it in a finally block. Progress is reported as text through the
 * StatusMessageReady event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.HostLibs.TftpUpgrade;
using Utilities;

namespace PersonalityEditor
{
    public class EthernetOperations
    {
        // Respond To External Status Messages
        public delegate void StatusMessageReadyHandler(String statusMessage);
        /// <summary>
        /// Raised synchronously, in order, before each stage (connect, transfer, disconnect) and
        /// after a successful load or send.
        /// </summary>
        public event StatusMessageReadyHandler StatusMessageReady;

        /// <summary>
        /// When non-null, this connection belongs to the caller: the operations use it but never
        /// connect or disconnect it.
        /// </summary>
        private OltCommunicationLib.OltCommunication comm;
        private PersTree tree;
        private MacAddress onuMac;
        /// <summary>
        /// Used only when comm is null, to build a fresh connection for each call.
        /// </summary>
        private IpAddress oltIP; 
        private IpAddress hostIP;

        #region Constructors

        /// <summary>
        /// Leaves onuMac null, so ONU transfers get a null MAC here.
        /// </summary>
        public EthernetOperations(OltCommunication comm, PersTree personality)
            : this(comm, personality, null)
        { /* Do Nothing */ }

        public EthernetOperations(OltCommunication comm, PersTree personality, MacAddress onuMac)
        {
            this.comm = comm;
            this.tree = personality;
            this.onuMac = onuMac;

            this.oltIP = null;
            this.hostIP = null; 
        }

        public EthernetOperations(IpAddress oltIP, IpAddress hostIP, PersTree personality)
            : this(oltIP, hostIP, personality, null)
        { /* Do Nothing */ }

        public EthernetOperations(IpAddress oltIP, IpAddress hostIP, PersTree personality, MacAddress onuMac)
        {
            this.comm = null;
            this.tree = personality;
            this.onuMac = onuMac;

            this.oltIP = oltIP;
            this.hostIP = hostIP;
        }

        #endregion // Constructors

        /// <summary>
        /// Returns an empty list rather than throwing when the request reports failure. Exceptions
        /// from connecting or sending still propagate after the finally block runs.
        /// </summary>
        public List<MacAddress> GetOnuMacAddresses()
        {
            OltCommunicationLib.OltCommunication _comm = null;

            try
            {
                if(comm != null)
                    _comm = comm;
                else
                {
                    OnStatusMessageReady("Connecting...");
                    _comm = new OltCommunication(new ConnectionInfo(hostIP, oltIP));
                    _comm.Connect();
                }

                GetListOfDiscoveredLinksRequest req = new GetListOfDiscoveredLinksRequest();
                GetListOfDiscoveredLinksRequest.SendResult res = req.TrySend(_comm);

                if (!res.IsSuccess)
                    return new List<MacAddress>();

                return res.Response.LinkMacs.ToList();
            }
            finally
            {
                // Only disconnects a connection this method opened. The `_comm != null` check
                // skips the disconnect when the constructor or Connect threw before assignment.
                if (comm == null && _comm != null)
                {
                    OnStatusMessageReady("Disconnecting...");
                    _comm.Disconnect();
                }
            }
        }
        /// <summary>
        /// The callback is invoked only when header validation is not Success. A true return
        /// applies the downloaded bytes anyway and yields Success, while false leaves the tree
        /// unchanged and returns the failing result.
        /// </summary>
        public ValidationResult LoadPersonality(Func<ValidationResult, bool> onValidationError)
        {
            OltCommunicationLib.OltCommunication _comm = null;

            try
            {
                if (comm != null)
                    _comm = comm;
                else
                {
                    OnStatusMessageReady("Connecting...");
                    _comm = new OltCommunication(new ConnectionInfo(hostIP, oltIP));
                    _comm.Connect();
                }

                TftpSimpleRunner upgrade;

                // An OLT profile is addressed without a MAC; any other chip type targets the ONU
                // given by onuMac.
                if (tree.ChipType == ChipType.Olt)
                    upgrade = new TftpSimpleRunner(_comm, "personality");
                else
                    upgrade = new TftpSimpleRunner(_comm, "personality", onuMac);

                OnStatusMessageReady("Loading profile...");
                byte[] data = upgrade.Download();

                // Validation runs before SetBytesWithTkf, so rejected data never reaches the tree.
                ValidationResult res = tree.ValidateTkfHeader(data);
                if (res.Severity == ValidationResultSeverity.Success || onValidationError(res))
                {
                    tree.SetBytesWithTkf(data);
                    OnStatusMessageReady("Successfully loadad profile!");
                    return ValidationResult.Success;
                }
                else
                {
                    return res;
                }
                
            }
            finally
            {
                if (comm == null && _comm != null)
                {
                    OnStatusMessageReady("Disconnecting...");
                    _comm.Disconnect();
                }
            }
        }

        /// <summary>
        /// Returns null when the upload finishes; failures surface as exceptions, raised after any
        /// self-opened connection is closed.
        /// </summary>
        public String SendPersonality()
        {
            OltCommunicationLib.OltCommunication _comm = null;

            try
            {
                if (comm != null)
                    _comm = comm;
                else
                {
                    OnStatusMessageReady("Connecting...");
                    _comm = new OltCommunication(new ConnectionInfo(hostIP, oltIP));
                    _comm.Connect();
                }

                OnStatusMessageReady("Preparing Profile...");
                // The profile is serialized with its header before the transfer is set up, so a
                // serialization failure happens before any TFTP traffic.
                byte[] profileBinary = tree.GetBytesWithHeader();

                TftpSimpleRunner upgrade;
                if (tree.ChipType == ChipType.Olt)
                    upgrade = new TftpSimpleRunner(_comm, "personality");
                else
                    upgrade = new TftpSimpleRunner(_comm, "personality", onuMac);

                OnStatusMessageReady("Sending profile...");
                upgrade.Upgrade(profileBinary);
            }
            finally
            {
                if (comm == null && _comm != null)
                {
                    OnStatusMessageReady("Disconnecting...");
                    _comm.Disconnect();
                }
            }

            // Reached only when Upgrade returned without throwing, after the disconnect message.
            OnStatusMessageReady("Successfully sent profile!");
            return null;
        }

        private void OnStatusMessageReady(String statusMessage)
        {
            // Without this check, raising the event with no subscribers would throw a
            // NullReferenceException.
            if(StatusMessageReady != null)
                StatusMessageReady(statusMessage);
        }
    }
}
