/*
 * Mirrors the SNMP settings of a TELBEZO MxU ONU. ApplySingleInner copies every property into a
 * set request addressed to the ONU's MAC and returns whether the send succeeded. RevertSingleInner
 * reads the settings back with a get request and overwrites the properties only on success.
 * Strings are converted to and from bytes with Encoding.Default in both directions.
 */
using System;
using System.Collections.Generic;
using Utilities;
using System.Windows.Forms;
using System.Diagnostics;
using SharedControls;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.Messages.Tip;


namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
    #region TELBEZO 2.1 ONU MxU SNMP Parameters

    [OnuSettings("TELBEZO MxU SNMP Configuration", Ixnedex.Utils.Internal.OltProductIDs.All,
        Ixnedex.Utils.Internal.OnuProductIDs.All, VendorOamTypes.Telbezo)]
    public class OnuTelbezoMxUSnmpTemplate : OnuSettingsTemplate
    {
        #region Getters/Setters

        public SnmpVersion SnmpVersion { get; set; }
        public IpAddress TrapIP { get; set; }
        public UInt16 TrapPort { get; set; }
        public UInt16 SnmpPort { get; set; }
        public String SecurityName { get; set; }
        public String CommunityForRead { get; set; }
        public String CommunityForWrite { get; set; }

        #endregion

        public OnuTelbezoMxUSnmpTemplate()
        {
            SnmpVersion = SnmpVersion.SNMPv2c;

            // A zero port and the default IP are what Apply sends if nothing sets them first.
            TrapIP = IpAddress.Default;
            TrapPort = 0;
            SnmpPort = 0;
            SecurityName = "";
            CommunityForRead = "public";
            CommunityForWrite = "private";
        }
        #region Template functions

        protected override bool ApplySingleInner()
        {
            SetTelbezo21OnuMxuSnmpParametersRequest m = new SetTelbezo21OnuMxuSnmpParametersRequest();
            m.TargetOnu = Onu.Mac;

            // The enum is cast to a byte, so SnmpVersion's member values must match the numbering
            // the device expects; revert casts the returned byte back the same way.
            m.SnmpVersion = (byte)this.SnmpVersion;
            m.TrapHostIP = TrapIP;
            m.TrapPort = TrapPort;
            m.SnmpPort = SnmpPort;
            // Each string is turned into bytes with Encoding.Default, and an empty string adds no
            // bytes.
            m.SecurityName.AddRange(System.Text.Encoding.Default.GetBytes(SecurityName));
            m.CommunityForRead.AddRange(System.Text.Encoding.Default.GetBytes(CommunityForRead));
            m.CommunityForWrite.AddRange(System.Text.Encoding.Default.GetBytes(CommunityForWrite));

            OltCommunicationLib.SendRawMessageResponse res = m.TrySend(Comm.Comm);
            return res.IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            GetTelbezo21OnuMxuSnmpParametersRequest m = new GetTelbezo21OnuMxuSnmpParametersRequest(Onu.Mac);
            GetTelbezo21OnuMxuSnmpParametersRequest.SendResult res = m.TrySend(Comm.Comm);

            // On failure every property keeps its previous value.
            if (!res.IsSuccess)
            {
                Debug.Print("OnuTelbezo2VoipConfigTemplate Revert resulted in error");
                return false;
            }

            // Any byte the device returns is cast into the enum, even one that matches no named
            // member.
            this.SnmpVersion = (PcHostGui.Templates.ONU_Templates.TELBEZO.SnmpVersion) res.Response.SnmpVersion;
            TrapIP = res.Response.TrapHostIP;
            TrapPort = res.Response.TrapPort;
            SnmpPort = res.Response.SnmpPort;
            SecurityName = System.Text.Encoding.Default.GetString(res.Response.SecurityName.ToArray());
            CommunityForRead = System.Text.Encoding.Default.GetString(res.Response.CommunityForRead.ToArray());
            CommunityForWrite = System.Text.Encoding.Default.GetString(res.Response.CommunityForWrite.ToArray());

            return true;
        }

        #endregion
    }

    #endregion
}
