/*
 * Holds one ONU's SIP proxy, registration, outbound-server and heartbeat settings and moves them
 * to and from the device. Apply copies all fifteen properties into a set request addressed by the
 * ONU's MAC and sends it through Comm.Comm. Revert sends the matching get request and, only when
 * the send succeeds, overwrites the same fifteen properties from the response. The constructor
 * supplies the values used until a Revert succeeds. The attribute registers the template for the
 * listed product IDs when the vendor OAM type is TELBEZO.
 */
using System;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;
using Utilities;

namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
    /// <summary>
    /// Registered only for units using the TELBEZO vendor OAM type.
    /// </summary>
    [OnuSettings(
        "TELBEZO SIP Parameters",
        OltProductIDs.All, OnuProductIDs.AllTk3713,
        VendorOamTypes.Telbezo)]
    public class OnuTelbezoVoipSipParamConfigTemplate : OnuSettingsTemplate
    {
        //**************************************************************
        // Properties
        //**************************************************************

        #region Properties

        public IpAddress SipProxyServIp
        {
            get;
            set;
        }

        /// <summary>
        /// The port properties are 16-bit, so each holds 0 to 65535; the constructor starts them at
        /// 0.
        /// </summary>
        public UInt16 SipProxyServComPort
        {
            get;
            set;
        }

        public IpAddress BackupSipProxyServIp
        {
            get;
            set;
        }

        public UInt16 BackupSipProxyServComPort
        {
            get;
            set;
        }

        /// <summary>
        /// Kept apart from SipProxyServIp: this value travels in the message's ActiveSipProxyServer
        /// field, while SipProxyServIp goes out as ActiveSipIP.
        /// </summary>
        public IpAddress ActiveSipProxyServer
        {
            get;
            set;
        }

        public IpAddress SipRegServIp
        {
            get;
            set;
        }

        public UInt16 SipRegServComPort
        {
            get;
            set;
        }

        public IpAddress BackupSipRegServIp
        {
            get;
            set;
        }

        public UInt16 BackupSipRegServComPort
        {
            get;
            set;
        }

        public IpAddress OutBoundServIp
        {
            get;
            set;
        }

        public UInt16 OutBoundServPort
        {
            get;
            set;
        }

        /// <summary>
        /// At 32 bits this is wider than the other numeric settings; it starts at 3600 and is
        /// copied to SipRegistrationInterval without conversion.
        /// </summary>
        public UInt32 SipRegInterval
        {
            get;
            set;
        }

        public bool DisableHeartbeatSwitch
        {
            get;
            set;
        }

        public UInt16 HeartbeatCycle
        {
            get;
            set;
        }

        public UInt16 HeartbeatCount
        {
            get;
            set;
        }

        #endregion

        //**************************************************************
        // Public Methods
        //**************************************************************

        #region Methods

        public OnuTelbezoVoipSipParamConfigTemplate()
        {
            // Addresses start at IpAddress.Default and ports at 0, while the interval and
            // heartbeat values get nonzero defaults (3600, 60 and 3), so a fresh template sends
            // those unless Revert has replaced them.
            SipProxyServIp = IpAddress.Default;
            SipProxyServComPort = 0;
            BackupSipProxyServIp = IpAddress.Default;
            BackupSipRegServComPort = 0;
            ActiveSipProxyServer = IpAddress.Default;
            SipRegServIp = IpAddress.Default;
            SipRegServComPort = 0;
            BackupSipRegServIp = IpAddress.Default;
            BackupSipRegServComPort = 0;
            OutBoundServIp = IpAddress.Default;
            OutBoundServPort = 0;
            SipRegInterval = 3600;
            DisableHeartbeatSwitch = false;
            HeartbeatCycle = 60;
            HeartbeatCount = 3;
        }
        #endregion

        #region Interface Methods

        /// <summary>
        /// Apply the template to the device
        /// </summary>
        /// <returns>true if templte was successfully applied</returns>
        protected override bool ApplySingleInner()
        {
            SetTelbezo21SipParametersRequest msg = new SetTelbezo21SipParametersRequest();
            // The request is addressed by the ONU's MAC rather than by a port label.
            msg.TargetOnu = Onu.Mac;

            // Property names differ from the message's: the primary proxy address and port go out
            // as ActiveSipIP and ActiveSipComPort.
            msg.ActiveSipIP = SipProxyServIp;
            msg.ActiveSipComPort = SipProxyServComPort;
            msg.BackupSipIP = BackupSipProxyServIp;
            msg.BackupSipComPort = BackupSipProxyServComPort;
            msg.ActiveSipProxyServer = ActiveSipProxyServer;
            msg.ActiveSipRegistrationServerIP = SipRegServIp;
            msg.ActiveSipRegistrationServerComPort = SipRegServComPort;
            msg.BackupSipRegIP = BackupSipRegServIp;
            msg.BackupSipRegComPort = BackupSipRegServComPort;
            msg.OutboundServerIP = OutBoundServIp;
            msg.OutboundServerPort = OutBoundServPort;
            msg.SipRegistrationInterval = SipRegInterval;
            msg.DisableHeartbeatSwitch = DisableHeartbeatSwitch;
            msg.HeartbeatCycle = HeartbeatCycle;
            msg.HeartbeatCount = HeartbeatCount;

            // Only whether the send succeeded is reported; no content of the reply is examined.
            return msg.TrySend(Comm.Comm).IsSuccess;
        }

        /// <summary>
        /// Reverts the template from the device
        /// </summary>
        /// <returns>true if settings were successfully reverted</returns>
        protected override bool RevertSingleInner()
        {
            GetTelbezo21SipParametersRequest msg = new GetTelbezo21SipParametersRequest();
            msg.TargetOnu = Onu.Mac;

            GetTelbezo21SipParametersRequest.SendResult send = msg.TrySend(Comm.Comm);
            // On a failed send the method returns before any assignment, so every property keeps
            // its previous value.
            if (!send.IsSuccess)
            {
                return false;
            }

            // Each property is read back from the same response field that Apply writes it to, so
            // an Apply right after a Revert sends the device its own values again.
            SipProxyServIp = send.Response.ActiveSipIP;
            SipProxyServComPort = send.Response.ActiveSipComPort;
            BackupSipProxyServIp = send.Response.BackupSipIP;
            BackupSipProxyServComPort = send.Response.BackupSipComPort;
            ActiveSipProxyServer = send.Response.ActiveSipProxyServer;
            SipRegServIp = send.Response.ActiveSipRegistrationServerIP;
            SipRegServComPort = send.Response.ActiveSipRegistrationServerComPort;
            BackupSipRegServIp = send.Response.BackupSipRegIP;
            BackupSipRegServComPort = send.Response.BackupSipRegComPort;
            OutBoundServIp = send.Response.OutboundServerIP;
            OutBoundServPort = send.Response.OutboundServerPort;
            SipRegInterval = send.Response.SipRegistrationInterval;
            DisableHeartbeatSwitch = send.Response.DisableHeartbeatSwitch;
            HeartbeatCycle = send.Response.HeartbeatCycle;
            HeartbeatCount = send.Response.HeartbeatCount;


            return true;
        }

        #endregion
    }
}
