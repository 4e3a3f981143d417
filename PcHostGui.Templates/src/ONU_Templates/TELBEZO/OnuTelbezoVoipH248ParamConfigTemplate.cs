/*
 * Holds the TELBEZO 2.1 H.248 VoIP settings for one ONU, addressed by its MAC. Apply copies every
 * property into a set request. Revert copies a get reply back into the properties, but only when
 * the read succeeds. Mid travels as raw bytes that are encoded and decoded with the machine's
 * default code page.
 */
using Utilities;
using OltCommunicationLib;
using System.Text;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
    [OnuSettings("TELBEZO H248 Parameters", OltProductIDs.All, OnuProductIDs.All, VendorOamTypes.Telbezo)]
    public class OnuTelbezoVoipH248ParamConfigTemplate : OnuSettingsTemplate
    {
        /// <summary>
        /// MG port sent as is; the constructor sets 2944.
        /// </summary>
        public ushort MgPortNo { get; set; }
        /// <summary>
        /// MGC IP
        /// </summary>
        public IpAddress MgcIP { get; set; }
        /// <summary>
        /// MGC port
        /// </summary>
        public ushort MgcComPort { get; set; }
        /// <summary>
        /// Backup MGC IP
        /// </summary>
        public IpAddress BackupMgcIp { get; set; }
        /// <summary>
        /// Backup MGC port
        /// </summary>
        public ushort BackupMgcComPort { get; set; }
        /// <summary>
        /// Sent as is with the other MGC fields; this code does not check it against the primary or
        /// backup address.
        /// </summary>
        public bool UseActiveMgc { get; set; }
        public Telbezo21H248RegMode RegMode { get; set; }
        public string Mid { get; set; }
        public Telbezo21H248HeartbeatMode HeartbeatMode { get; set; }
        public ushort HeartbeatCycle { get; set; }
        public byte HeartbeatCount { get; set; }

        /// <summary>
        /// These values remain until a successful revert replaces them; Mid is left null here.
        /// </summary>
        public OnuTelbezoVoipH248ParamConfigTemplate()
        {
            MgPortNo = 2944;
            MgcIP = IpAddress.Default;
            MgcComPort = 0;
            BackupMgcIp = IpAddress.Default;
            BackupMgcComPort = 0;
            UseActiveMgc = false;
            RegMode = Telbezo21H248RegMode.IPAddress;
            HeartbeatMode = Telbezo21H248HeartbeatMode.H248Telbezo;
            HeartbeatCycle = 60;
            HeartbeatCount = 3;
        }

        protected override bool ApplySingleInner()
        {
            SetTelbezo21H248ParametersRequest request = new SetTelbezo21H248ParametersRequest();
            // The ONU is chosen by its MAC, not by a port label.
            request.TargetOnu = Onu.Mac;
            request.MGPortNumber = MgPortNo;
            request.MgcIP = MgcIP;
            request.MgcComPort = MgcComPort;
            request.BackupMgcIP = BackupMgcIp;
            request.BackupMgcComPort = BackupMgcComPort;
            request.UseActiveMgc = UseActiveMgc;
            request.RegMode = RegMode;
            // A null Mid is sent as an empty value. It is encoded with the
            // machine's default code page, so text outside that code page does not survive.
            request.Mid.AddRange(Encoding.Default.GetBytes(Mid ?? string.Empty));
            // The heartbeat mode, cycle and count are copied without checks. The defaults from the
            // constructor are a cycle of 60 and a count of 3.
            request.HeartbeatMode = HeartbeatMode;
            request.HeartbeatCycle = HeartbeatCycle;
            request.HeartbeatCount = HeartbeatCount;

            return request.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            GetTelbezo21H248ParametersRequest request = new GetTelbezo21H248ParametersRequest();
            request.TargetOnu = Onu.Mac;

            GetTelbezo21H248ParametersRequest.SendResult result = request.TrySend(Comm.Comm);
            // A failed read returns false before any property is touched, so the user's values
            // stay.
            if (!result.IsSuccess)
                return false;

            MgPortNo = result.Response.MGPortNumber;
            MgcIP = result.Response.MgcIP;
            MgcComPort = result.Response.MgcComPort;
            BackupMgcIp = result.Response.BackupMgcIP;
            BackupMgcComPort = result.Response.BackupMgcComPort;
            UseActiveMgc = result.Response.UseActiveMgc;
            RegMode = result.Response.RegMode;
            // The reply bytes are decoded with the same default code page used when applying. A
            // null Mid sent earlier comes back as an empty string, not null.
            Mid = Encoding.Default.GetString(result.Response.Mid.ToArray());
            HeartbeatMode = result.Response.HeartbeatMode;
            HeartbeatCycle = result.Response.HeartbeatCycle;
            HeartbeatCount = result.Response.HeartbeatCount;

            return true;
        }
    }
}
