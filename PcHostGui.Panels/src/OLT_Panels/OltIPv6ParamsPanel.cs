/*
 * Keeps an OltIPv6ParamsTemplate and the panel's controls in step, in both directions.
 * RevertWidgets copies template values into the controls on the UI thread while suspendEvents is
 * raised, so the change handlers do not write those values back. Outside that window, each handler
 * writes its control's value straight into the template. The mode bitmap editor gets its display
 * names and enable rules from two event handlers hooked up on Load. The relay-agent IPv6 and MAC
 * destination fields are each paired with a checkbox that stands for the all-zero value, and each
 * side of a pair updates the other under suspendEvents.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.OLT_Templates;
using SharedControls;
using Utilities;

#endregion

namespace PcHostGui.Panels.OLT_Panels
{
    public partial class OltIPv6ParamsPanel : TemplatedControl
    {
        /// <summary>
        /// Every handler edits this object in place. It is null until the constructor or the
        /// Template setter supplies one.
        /// </summary>
        private OltIPv6ParamsTemplate template;
        /// <summary>
        /// True while code, not the user, is setting controls. Every handler returns at once when
        /// it is set, so programmatic updates are not written back and the paired controls do not
        /// trigger each other in a loop.
        /// </summary>
        private bool suspendEvents;

        /// <summary>
        /// Only stores the template. InitializeComponent runs later in FinishConstruction, so the
        /// controls do not exist until that is called.
        /// </summary>
        public OltIPv6ParamsPanel(OltIPv6ParamsTemplate template)
        {
            this.template = template;
        }

        public override void FinishConstruction()
        {
            InitializeComponent();
        }

        public override bool CanApply
        {
            get { return true; }
        }

        public override bool CanRevert
        {
            get { return true; }
        }

        #region Properties

        public override DeviceTemplate Template
        {
            get { return template; }
            // The as cast leaves the field null for any other template type, and RevertWidgets
            // then does nothing.
            set { template = value as OltIPv6ParamsTemplate; }
        }

        #endregion

        public override void RevertWidgets()
        {
            if (template == null) return;
            // Invoke runs RevertWidgetsGui synchronously on the thread that owns the control, so
            // this method may be called from other threads.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            // Raised before any assignment so the ValueChanged and CheckedChanged handlers ignore
            // these updates.
            suspendEvents = true;

            bmpSelectorMain.Value = template.Mode;

            SafeSet(numMaxClients, template.MaxLearnedClients);
            SafeSet(numMaxIPs, template.MaxLearnedAddresses);
            SafeSet(numIPsPerClient, template.MaxAddressesPerClient);

            SafeSet(numIPHopLimit, template.IPHeaderHopCountLimit);
            SafeSet(numRelayHopLimit, template.DhcpRelayHopCountLimit);

            ipIPv6DA.Value = template.RelayAgentIPv6DA;
            // Checked exactly when both halves of the address are zero, which is the value
            // chkWellKnownIPv6DA_CheckedChanged writes when it is checked.
            chkWellKnownIPv6DA.Checked = template.RelayAgentIPv6DA.HighOrderData == 0 && template.RelayAgentIPv6DA.LowOrderData == 0;

            macMacDA.Mac = template.RelayAgentMacDA;
            // Same rule for the MAC: checked only when the address is zero.
            chkWellKnownMacDA.Checked = template.RelayAgentMacDA.ToLong() == 0;

            SafeSet(numServerRespTimeout, template.ServerResponseTimeout);
            SafeSet(numTimerUpdateInterval, template.TimerUpdateInterval);

            suspendEvents = false;
        }

        /// <summary>
        /// Clamps into the control's Minimum..Maximum range, since NumericUpDown.Value throws
        /// outside it. For example, a template MaxAddressesPerClient of 0 shows as 1, the minimum
        /// of numIPsPerClient, while the template keeps 0 because events are suspended.
        /// </summary>
        private static void SafeSet(NumericUpDown num, decimal value)
        {
            if (value < num.Minimum) value = num.Minimum;
            if (value > num.Maximum) value = num.Maximum;

            num.Value = value;
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();

            // Skipped when no template is assigned.
            if (template != null) RevertIfDirty();
        }

        public override void DoApply()
        {
            base.DoApply();

            // After the base apply, the controls are reloaded from the template.
            DoRevert();
        }


        private void OltIPv6ParamsPanel_Load(object sender, EventArgs e)
        {
            // Both handlers are attached before Populate, so any name or enabled-state request
            // made while populating gets an answer.
            bmpSelectorMain.NameRequested += EnumNameRequested;
            bmpSelectorMain.EnabledStateRequested += EnumEnabledStateRequested;

            bmpSelectorMain.Populate();
        }

        private static void EnumNameRequested(object sender, EnumBitmapNameEventArgs<OltIPv6ParamsTemplate.Modes> e)
        {
            e.DisplayName = GetEnumName(e.TargetValue);
        }

        private static string GetEnumName(OltIPv6ParamsTemplate.Modes mode)
        {
            switch (mode)
            {
                case OltIPv6ParamsTemplate.Modes.None:
                    // None gets no display name.
                    return null;
                case OltIPv6ParamsTemplate.Modes.DhcpSnooping:
                    return "DHCPv6 Learning (Snooping)";
                case OltIPv6ParamsTemplate.Modes.DhcpAutoReport:
                    return "DHCPv6 Autonomous Report";
                case OltIPv6ParamsTemplate.Modes.RelayAgent:
                    return "DHCPv6 Relay Agent";
                case OltIPv6ParamsTemplate.Modes.DelegatedPrefixSwLearning:
                    return "DHCPv6 Delegated Prefix Learning";
                case OltIPv6ParamsTemplate.Modes.DelegatedPrefixAutoReport:
                    return "DHCPv6 Delegated Prefix Autonomous Report";
                case OltIPv6ParamsTemplate.Modes.NdpSnooping:
                    return "NDP Learning (Snooping)";
                case OltIPv6ParamsTemplate.Modes.NdpProxy:
                    return "NDP Proxy Mode";
                case OltIPv6ParamsTemplate.Modes.NdpSendBind:
                    return "NDP Bind Autonomous Report";
                case OltIPv6ParamsTemplate.Modes.NdpLearningFromRouterSolicitation:
                    return "NDP Learning from Router Solicitation";
                case OltIPv6ParamsTemplate.Modes.MacBasedHwForwarding:
                    return "Use MAC Based HW Forwarding Rules";
                case OltIPv6ParamsTemplate.Modes.IPBasedHwForwarding:
                    return "Use IPv6 Address Based HW Forwarding Rules";
                case OltIPv6ParamsTemplate.Modes.ValidateUdpChecksum:
                    return "Validate UDP Checksum on Received Frames";
            }
            // Any mode without a case ends here, so a new enum member needs a case in this method
            // and in EnumShouldEnable.
            throw new NotSupportedException();
        }

        private static void EnumEnabledStateRequested(object sender, EnumBitmapEnableEventArgs<OltIPv6ParamsTemplate.Modes> e)
        {
            e.ShouldEnable = EnumShouldEnable(e);
        }

        /// <summary>
        /// Decides which mode bits may be enabled, given the bits already set. Chains are possible:
        /// NdpSendBind needs NdpProxy, which in turn needs NdpSnooping. ValidateUdpChecksum needs
        /// either DhcpSnooping or DelegatedPrefixSwLearning.
        /// </summary>
        private static bool EnumShouldEnable(EnumBitmapEnableEventArgs<OltIPv6ParamsTemplate.Modes> e)
        {
            switch (e.TargetValue)
            {
                case OltIPv6ParamsTemplate.Modes.DhcpSnooping:
                    return true;
                case OltIPv6ParamsTemplate.Modes.DhcpAutoReport:
                case OltIPv6ParamsTemplate.Modes.RelayAgent:
                    return e.IsSet(OltIPv6ParamsTemplate.Modes.DhcpSnooping);
                case OltIPv6ParamsTemplate.Modes.DelegatedPrefixSwLearning:
                    return true;
                case OltIPv6ParamsTemplate.Modes.DelegatedPrefixAutoReport:
                    return e.IsSet(OltIPv6ParamsTemplate.Modes.DelegatedPrefixSwLearning);
                case OltIPv6ParamsTemplate.Modes.NdpSnooping:
                    return true;
                case OltIPv6ParamsTemplate.Modes.NdpProxy:
                    return e.IsSet(OltIPv6ParamsTemplate.Modes.NdpSnooping);
                case OltIPv6ParamsTemplate.Modes.NdpSendBind:
                    return e.IsSet(OltIPv6ParamsTemplate.Modes.NdpProxy);
                case OltIPv6ParamsTemplate.Modes.NdpLearningFromRouterSolicitation:
                    return e.IsSet(OltIPv6ParamsTemplate.Modes.NdpSnooping);
                case OltIPv6ParamsTemplate.Modes.MacBasedHwForwarding:
                    return true;
                case OltIPv6ParamsTemplate.Modes.IPBasedHwForwarding:
                    return true;
                case OltIPv6ParamsTemplate.Modes.ValidateUdpChecksum:
                    return e.IsSet(OltIPv6ParamsTemplate.Modes.DhcpSnooping) || e.IsSet(OltIPv6ParamsTemplate.Modes.DelegatedPrefixSwLearning);
            }
            throw new NotSupportedException();
        }

        #region Events

        private void bmpSelectorMain_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents) return;

            template.Mode = bmpSelectorMain.Value;
        }

        private void numMaxClients_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents) return;

            // The ushort cast cannot overflow because the control's maximum is 8192. The byte
            // casts in the other handlers are bounded the same way, by maximums of 8, 32 and 255.
            template.MaxLearnedClients = (ushort)numMaxClients.Value;
        }

        private void numIPHopLimit_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents) return;

            template.IPHeaderHopCountLimit = (byte)numIPHopLimit.Value;
        }

        private void numMaxIPs_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents) return;

            template.MaxLearnedAddresses = (ushort)numMaxIPs.Value;
        }

        private void numRelayHopLimit_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents) return;

            template.DhcpRelayHopCountLimit = (byte)numRelayHopLimit.Value;
        }

        private void numIPsPerClient_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents) return;

            template.MaxAddressesPerClient = (byte)numIPsPerClient.Value;
        }

        private void ipIPv6DA_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents) return;

            template.RelayAgentIPv6DA = ipIPv6DA.Value;

            // Updates the checkbox under suspension so that its CheckedChanged handler does not
            // replace the address the user just entered.
            suspendEvents = true;
            chkWellKnownIPv6DA.Checked = template.RelayAgentIPv6DA.HighOrderData == 0 && template.RelayAgentIPv6DA.LowOrderData == 0;
            suspendEvents = false;
        }

        private void chkWellKnownIPv6DA_CheckedChanged(object sender, EventArgs e)
        {
            if (suspendEvents) return;

            // Checked writes the all-zero address and unchecked writes
            // Ipv6Address.DefaultSourceAddress. The result is then pushed into the address field.
            template.RelayAgentIPv6DA = chkWellKnownIPv6DA.Checked ? new Ipv6Address(0, 0) : Ipv6Address.DefaultSourceAddress;

            suspendEvents = true;
            ipIPv6DA.Value = template.RelayAgentIPv6DA;
            suspendEvents = false;
        }

        private void macMacDA_TextChanged(object sender, EventArgs e)
        {
            if (suspendEvents) return;

            template.RelayAgentMacDA = macMacDA.Mac;

            suspendEvents = true;
            // Suspension keeps chkWellKnownMacDA_CheckedChanged from overwriting the MAC that was
            // just typed.
            chkWellKnownMacDA.Checked = template.RelayAgentMacDA.ToLong() == 0;
            suspendEvents = false;
        }

        private void chkWellKnownMacDA_CheckedChanged(object sender, EventArgs e)
        {
            if (suspendEvents) return;

            // Checked gives MacAddress(0), which matches the ToLong() == 0 test used elsewhere;
            // unchecked gives MacAddress(1). The result is then shown in the MAC field.
            template.RelayAgentMacDA = chkWellKnownMacDA.Checked ? new MacAddress(0) : new MacAddress(1);

            suspendEvents = true;
            macMacDA.Mac = template.RelayAgentMacDA;
            suspendEvents = false;
        }

        private void numServerRespTimeout_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents) return;

            template.ServerResponseTimeout = (byte)numServerRespTimeout.Value;
        }

        private void numTimerUpdateInterval_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents) return;

            template.TimerUpdateInterval = (byte)numTimerUpdateInterval.Value;
        }

        #endregion
    }
}
