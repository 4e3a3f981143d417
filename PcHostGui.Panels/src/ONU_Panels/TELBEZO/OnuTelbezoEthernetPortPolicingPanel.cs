/*
 * Binds an Ethernet port policing template to one checkbox and three spinners. RevertWidgets moves
 * onto the UI thread, where RevertWidgetsGui copies the template's enable flag, rate, bucket depth
 * and burst size into the widgets with _suspendEvents raised, so the change handlers do not write
 * those values back. Otherwise each handler pushes its widget's value straight into the template.
 * When the panel is built with a template, its widgets exist only after FinishConstruction has run
 * InitializeComponent.
 */
using System;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.ONU_Templates.TELBEZO;

namespace PcHostGui.Panels.ONU_Panels.TELBEZO
{
    public partial class OnuTelbezoEthernetPortPolicingPanel : TemplatedControl
    {
        #region Member Variables

        /// <summary>
        /// Suspends the firing of widget events.
        /// </summary>
        private bool _suspendEvents;

        private OnuTelbezoEthernetPortPolicingTemplate _t;

        #endregion

        #region Construction

        public OnuTelbezoEthernetPortPolicingPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the template only; no widget may be touched until FinishConstruction creates
        /// them.
        /// </summary>
        public OnuTelbezoEthernetPortPolicingPanel(OnuTelbezoEthernetPortPolicingTemplate pTemplate)
        {
            _t = pTemplate;
        }

        public override void FinishConstruction()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        public override bool CanApply
        {
            get
            {
                return (true);
            }
        }

        public override bool CanRevert
        {
            get
            {
                return (true);
            }
        }

        public override DeviceTemplate Template
        {
            set
            {
                // The as cast leaves _t null for any other template type, and RevertWidgets then
                // does nothing.
                _t = value as OnuTelbezoEthernetPortPolicingTemplate;
            }
            get
            {
                return (_t);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Revert the GUI widgets with the management unit's data.
        /// </summary>
        public override void RevertWidgets()
        {
            if (_t == null)
            {
                return;
            }
            // Cross thread operation. Invoke.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            // Revert without firing events.
            _suspendEvents = true;

            _chkEnable.Checked = _t.Enabled;
            // The three spinners can be edited only while policing is enabled.
            _pnlMain.Enabled = _t.Enabled;
            // Any ValueChanged raised by these assignments returns early in the handlers, so the
            // template is not rewritten with its own values.
            _spinCir.Value = _t.CommittedInformationRate;
            _spinCbs.Value = _t.TokenBucket;
            _spinEbs.Value = _t.ExtraBurstSize;

            _suspendEvents = false;
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();
            RevertIfDirty();
        }

        public override void DoApply()
        {
            base.DoApply();
            DoRevert();
        }

        private void _chkEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (_suspendEvents)
            {
                return;
            }

            _t.Enabled = _chkEnable.Checked;
            // Rerunning the full refresh brings the panel's enabled state in line with the new
            // flag; the spinners just get their current template values again.
            RevertWidgetsGui();
        }

        private void _spinCir_ValueChanged(object sender, EventArgs e)
        {
            if (_suspendEvents)
            {
                return;
            }

            // The designer limits the spinner to 0 through 16777215, so the value fits in a uint.
            _t.CommittedInformationRate = (uint)_spinCir.Value;
        }

        private void _spinCbs_ValueChanged(object sender, EventArgs e)
        {
            if (_suspendEvents)
            {
                return;
            }

            _t.TokenBucket = (uint)_spinCbs.Value;
        }

        private void _spinEbs_ValueChanged(object sender, EventArgs e)
        {
            if (_suspendEvents)
            {
                return;
            }

            _t.ExtraBurstSize = (uint)_spinEbs.Value;
        }

        #endregion
    }
}
