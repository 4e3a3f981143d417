/*
 * Edits an optical-monitoring template through a WinForms panel with a run-mode list, a link
 * selector, start and end strobe spinners and a graphical interval control. Each handler writes
 * its widget's value into the template, then updates the linked widgets while suspendEvents is
 * set, so those changes are not written back a second time. RevertWidgets reloads every widget
 * from the template on the control's own thread. FinishConstruction builds the widgets and has to
 * run before any of the other members touch them.
 */
using System;
using System.Windows.Forms;
using PcHostGui.Templates.OLT_Templates;
using Utilities;

namespace PcHostGui.Panels.OLT_Panels
{
    public partial class OltOpticalMonitoringControlPanel : TemplatedControl
    {
        /// <summary>
        /// While true, every value handler except the two hex checkboxes returns at once, so widget
        /// values set by code are not copied into the template.
        /// </summary>
        private bool suspendEvents = false;
        private OltOpticalMonitoringControlTemplate template;

        public OltOpticalMonitoringControlPanel(OltOpticalMonitoringControlTemplate template)
        {
            this.template = template;
        }

        public override void FinishConstruction()
        {
            InitializeComponent();

            suspendEvents = true;

            // The flag was set just above, so this initial copy of the interval control's maximum
            // does not fire numMax_ValueChanged back into it.
            numMax.Value = intervalControl.Maximum;

            // add run mode names to the combo box
            comboRunMode.Items.Add("Off");
            // Item positions are cast straight to and from RunMode in RevertWidgetsGui and
            // comboRunMode_SelectedIndexChanged, so this order must match the enum's numeric
            // values.
            comboRunMode.Items.Add("On (All Links)");
            comboRunMode.Items.Add("No Idle");
            comboRunMode.Items.Add("Idle Only");
            comboRunMode.Items.Add("Single Link");

            // tell the link selector more about itself
            linkSelector.StateManager = StateManager;

            // preselect the first link in the list
            if (linkSelector.Items.Count > 0)
                linkSelector.SelectedIndex = 0;

            suspendEvents = false;
        }

        public override bool CanApply { get { return true; } }

        public override bool CanRevert { get { return true; } }

        public override PcHostGui.Templates.DeviceTemplate Template
        {
            get { return template; }
            set { template = value as OltOpticalMonitoringControlTemplate; }
        }

        public override void RevertWidgets()
        {
            if (template == null)
                return;

            // Control.Invoke blocks until RevertWidgetsGui has finished on the thread that owns
            // this control.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        // Will be executed in the context of the widget's gui thread
        private void RevertWidgetsGui()
        {
            suspendEvents = true;

            comboRunMode.SelectedIndex = (int) template.NewRunMode;

            // A MAC that is not among the listed links clears the selection instead of leaving the
            // previous link shown.
            if(linkSelector.Items.Contains(template.LinkMac))
                linkSelector.SelectedMac = template.LinkMac;
            else
                linkSelector.SelectedIndex = -1;

            UpdateLinkEnabled();

            numStartStrobe.Value = template.StartStrobe;
            numEndStrobe.Value = template.EndStrobe;

            intervalControl.S0 = (int)template.StartStrobe;
            intervalControl.S1 = (int)template.EndStrobe;
            intervalControl.Invalidate();

            suspendEvents = false;
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();
            if (template != null)
                RevertIfDirty();
        }

        public override void DoApply()
        {
            base.DoApply();
            DoRevert();
        }

        private void UpdateLinkEnabled()
        {
            // Only Single mode uses a specific link, so the selector and its label are greyed out
            // in every other mode.
            bool val = template.NewRunMode == OltOpticalMonitoringConfigTemplate.RunMode.Single;

            lblLinkMac.Enabled = val;
            linkSelector.Enabled = val;
        }

        private void comboRunMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (suspendEvents)
                return;

            template.NewRunMode = (OltOpticalMonitoringConfigTemplate.RunMode) comboRunMode.SelectedIndex;
            // Leaving Single mode resets the link to MAC 0, and the full reload below then
            // refreshes every widget, including the link enabled state.
            if (template.NewRunMode != OltOpticalMonitoringConfigTemplate.RunMode.Single)
                template.LinkMac = new MacAddress(0);

            RevertWidgetsGui();
        }

        private void linkSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (suspendEvents)
                return;

            template.LinkMac = linkSelector.SelectedMac;
        }

        private void numStartStrobe_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents)
                return;

            template.StartStrobe = (uint) numStartStrobe.Value;

            // If setting S0 raises intervalControl.ValueChanged, the flag stops that handler from
            // copying the interval back into the template.
            suspendEvents = true;
            intervalControl.S0 = (int) template.StartStrobe;
            intervalControl.Invalidate();
            suspendEvents = false;
        }

        private void numEndStrobe_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents)
                return;

            template.EndStrobe = (uint) numEndStrobe.Value;

            suspendEvents = true;
            intervalControl.S1 = (int) template.EndStrobe;
            intervalControl.Invalidate();
            suspendEvents = false;
        }

        private void intervalControl_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents)
                return;

            // A change on the interval control can move both ends at once, so both strobes are
            // copied before the spinners are synced under the flag.
            template.StartStrobe = (uint) intervalControl.S0;
            template.EndStrobe = (uint) intervalControl.S1;

            suspendEvents = true;
            numStartStrobe.Value = template.StartStrobe;
            numEndStrobe.Value = template.EndStrobe;
            suspendEvents = false;
        }

        private void numMax_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents)
                return;

            // The maximum only rescales the interval control; the template stores no maximum, so
            // nothing is written to it here.
            intervalControl.Maximum = (int)numMax.Value;
            intervalControl.Invalidate();
        }

        private void chkStartStrobeHex_CheckedChanged(object sender, EventArgs e)
        {
            // This handler has no suspendEvents check because it only changes the spinner's
            // display base and never writes to the template.
            numStartStrobe.Hexadecimal = chkStartStrobeHex.Checked;
        }

        private void chkEndStrobeHex_CheckedChanged(object sender, EventArgs e)
        {
            numEndStrobe.Hexadecimal = chkEndStrobeHex.Checked;
        }
    }
}
