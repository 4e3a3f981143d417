/*
 * Mirrors an ONU's TELBEZO 2.1 VoIP global settings: IP mode and IAD addressing, PPPoE mode and
 * credentials, and voice VLAN tagging and priority. ApplySingleInner builds a set request
 * addressed to the ONU's MAC from every property and returns whether the send succeeded.
 * RevertSingleInner sends a get request and, only on success, overwrites every property from the
 * reply. Enum values pass through unchanged, while the PPPoE strings travel as byte lists.
 */
using System;
using System.Collections.Generic;
using Utilities;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.Messages.Tip;


namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
    #region TELBEZO 2.1 VoIP Parameters

    [OnuSettings("TELBEZO VoIP Global Parameters", Ixnedex.Utils.Internal.OltProductIDs.All,
        Ixnedex.Utils.Internal.OnuProductIDs.All, VendorOamTypes.Telbezo)]
    public class OnuTelbezoVoipGlobalParamConfigTemplate : OnuSettingsTemplate
    {
        public Telbezo21VoiceIPMode VoipMode { get; set; }
        public IpAddress IadIPAddress { get; set; }
        public IpAddress IadNetMask { get; set; }
        public IpAddress IadDefaultGW { get; set; }
        public TelbezoPppoeMode PppoeMode { get; set; }
        public String PppoeUserName { get; set; }
        public String PppoePassword { get; set; }
        public Telbezo21VoiceTaggingMode TaggedFlag { get; set; }
        public UInt16 VoiceCVlan { get; set; }
        public UInt16 VoiceSVlan { get; set; }
        public Byte VoicePri { get; set; }

        /// <summary>
        /// Until a revert succeeds, these defaults are what an apply would write: static IP,
        /// default addresses, automatic PPPoE with empty credentials, tagging with both VLANs zero
        /// and priority 5.
        /// </summary>
        public OnuTelbezoVoipGlobalParamConfigTemplate()
        {
            VoipMode = Telbezo21VoiceIPMode.StaticIP;
            IadIPAddress = IpAddress.Default;
            IadNetMask = IpAddress.Default;
            IadDefaultGW = IpAddress.Default;
            PppoeMode = TelbezoPppoeMode.Auto;
            PppoeUserName = "";
            PppoePassword = "";
            TaggedFlag = Telbezo21VoiceTaggingMode.Tag;
            VoiceCVlan = 0;
            VoiceSVlan = 0;
            VoicePri = 5;
        }

        #region Template functions

        protected override bool ApplySingleInner()
        {
            SetTelbezo21VoipGlobalParametersRequest m = new SetTelbezo21VoipGlobalParametersRequest();
            m.TargetOnu = Onu.Mac;
            m.VoiceIPMode = VoipMode;
            m.IadIPAddr = IadIPAddress;
            m.IadNetMask = IadNetMask;
            m.IadDefaultGW = IadDefaultGW;
            m.PppoeMode = PppoeMode;
            // Clearing before adding means only the current user name's bytes are sent, not bytes
            // the list already held; the password list is handled the same way.
            m.PppoeUsername.Clear();
            m.PppoeUsername.AddRange(System.Text.Encoding.Default.GetBytes(PppoeUserName));
            m.PppoePassword.Clear();
            m.PppoePassword.AddRange(System.Text.Encoding.Default.GetBytes(PppoePassword));
            m.TaggingMode = TaggedFlag;
            m.VoiceCvlan = VoiceCVlan;
            m.VoiceSvlan = VoiceSVlan;
            m.VoicePri = VoicePri;

            Ixnedex.Host.Messages.Tip.SetTelbezo21VoipGlobalParametersRequest.SendResult res = 
                m.TrySend(Comm.Comm);
            return res.IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            GetTelbezo21VoipGlobalParametersRequest m = new GetTelbezo21VoipGlobalParametersRequest();
            m.TargetOnu = Onu.Mac;
            GetTelbezo21VoipGlobalParametersRequest.SendResult res = m.TrySend(Comm.Comm);

            // A failed get leaves every property at its previous value, so the template keeps
            // whatever it held before.
            if (!res.IsSuccess)
            {
                System.Diagnostics.Debug.Print("OnuTelbezo2VoipConfigTemplate Revert resulted in error");
                return false;
            }

            VoipMode = res.Response.VoiceIPMode;
            IadIPAddress = res.Response.IadIPAddr;
            IadNetMask = res.Response.IadNetMask;
            IadDefaultGW = res.Response.IadDefaultGW;
            PppoeMode = res.Response.PppoeMode;
            // Decoding with the same Encoding.Default used in apply lets a name or password
            // written from this template read back as the same text, when the code page can
            // represent it.
            PppoeUserName = System.Text.Encoding.Default.GetString(res.Response.PppoeUsername.ToArray());
            PppoePassword = System.Text.Encoding.Default.GetString(res.Response.PppoePassword.ToArray());
            TaggedFlag = res.Response.TaggingMode;
            VoiceCVlan = res.Response.VoiceCvlan;
            VoiceSVlan = res.Response.VoiceSvlan;
            VoicePri = res.Response.VoicePri;

            return true;
        }

        #endregion
    }

    #endregion
}
