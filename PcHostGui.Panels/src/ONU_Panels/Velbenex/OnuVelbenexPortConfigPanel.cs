/*
 * Keeps one port's settings in sync between a port template and the panel's widgets. RevertWidgets
 * copies template values into the widgets on the UI thread, and each widget handler writes the
 * user's edit straight back to the template. The shared suspendEvents flag stops that refresh from
 * being echoed back into the template through the handlers. The constructor that takes a template
 * does not build the widgets, so FinishConstruction has to run before any refresh or event.
 */
using System;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.Common_Templates;
using PcHostGui.Templates.ONU_Templates.Velbenex;

namespace PcHostGui.Panels.ONU_Panels.Velbenex
{
    // ReSharper disable once InconsistentNaming
    public partial class OnuVelbenexPortConfigPanel : TemplatedControl
    {
        private OnuVelbenexPortConfigTemplate template;

        /// <summary>
        /// Set only for the duration of RevertWidgetsGui, so every handler ignores widget changes
        /// made by code rather than by the user.
        /// </summary>
        private bool suspendEvents;

        public OnuVelbenexPortConfigPanel()
        {
            InitializeComponent();
        }

        public OnuVelbenexPortConfigPanel(OnuVelbenexPortConfigTemplate template)
        {
            this.template = template;
        }

        public override void FinishConstruction()
        {
            InitializeComponent();
        }

        #region TemplatedControl Stuff

        public override bool CanApply
        {
            get { return true; }
        }

        public override bool CanRevert
        {
            get { return true; }
        }

        public override DeviceTemplate Template
        {
            get { return template; }
            // The as cast turns any other template type into null, after which RevertWidgets does
            // nothing and UserViewStarted skips its refresh.
            set { template = value as OnuVelbenexPortConfigTemplate; }
        }

        public override void RevertWidgets()
        {
            if (template == null)
            {
                return;
            }
            // Invoke runs the refresh synchronously on the control's UI thread, so a caller on a
            // worker thread waits until the widgets are updated.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            suspendEvents = true;

            chkEnabled.Checked = template.Enabled;
            chkAutonegotiation.Checked = template.AutoNegotiation;
            numSpeed.Value = template.SpeedMbps;
            // Any duplex value other than Half selects the Full button.
            if (template.Duplex == PortConfigTemplate.PortDuplex.Half)
            {
                radioHalfDuplex.Checked = true;
            }
            else
            {
                radioFullDuplex.Checked = true;
            }
            numLearningLimit.Value = template.LearningLimit;
            chkFlowControl.Checked = template.FlowControl;
            // A link status outside the three mapped values throws instead of leaving stale label
            // text.
            switch (template.CurrentLinkStatus)
            {
                case OnuVelbenexPortConfigTemplate.LinkStatus.Unknown:
                    lblLinkStatus.Text = @"Link Status: Unknown";
                    break;
                case OnuVelbenexPortConfigTemplate.LinkStatus.Up:
                    lblLinkStatus.Text = @"Link Status: Up";
                    break;
                case OnuVelbenexPortConfigTemplate.LinkStatus.Down:
                    lblLinkStatus.Text = @"Link Status: Down";
                    break;
                default:
                    throw new ApplicationException();
            }

            suspendEvents = false;
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();

            if (template != null)
            {
                // When connected with unsaved edits, the template's own Revert is called instead
                // of this panel's widget refresh; otherwise the widgets are simply reloaded from
                // the template.
                if (template.IsConnected && template.Dirty)
                {
                    template.Revert();
                }
                else
                {
                    RevertWidgets();
                }
            }
        }

        #endregion

        #region Event Handling

        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (suspendEvents)
            {
                return;
            }

            template.Enabled = chkEnabled.Checked;
        }

        private void chkAutonegotiation_CheckedChanged(object sender, EventArgs e)
        {
            if (suspendEvents)
            {
                return;
            }

            template.AutoNegotiation = chkAutonegotiation.Checked;
        }

        private void numSpeed_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents)
            {
                return;
            }

            // The explicit decimal-to-ushort conversion drops any fractional part of the spinner
            // value.
            template.SpeedMbps = (ushort) numSpeed.Value;
        }

        /// <summary>
        /// Full Duplex has no handler of its own: both buttons sit in the same container, so
        /// checking Full unchecks Half and raises this event with Half unchecked, which stores
        /// Full.
        /// </summary>
        private void radioHalfDuplex_CheckedChanged(object sender, EventArgs e)
        {
            if (suspendEvents)
            {
                return;
            }

            if (radioHalfDuplex.Checked)
            {
                template.Duplex = PortConfigTemplate.PortDuplex.Half;
            }
            else
            {
                template.Duplex = PortConfigTemplate.PortDuplex.Full;
            }
        }

        private void numLearningLimit_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents)
            {
                return;
            }

            // The spinner value is converted to ushort the same way as the speed, dropping any
            // fraction.
            template.LearningLimit = (ushort) numLearningLimit.Value;
        }

        private void chkFlowControl_CheckedChanged(object sender, EventArgs e)
        {
            if (suspendEvents)
            {
                return;
            }

            template.FlowControl = chkFlowControl.Checked;
        }

        #endregion
    }
}
