/*
 * Turns a port loopback on or off through a PortLoopbackTemplate, using the location and direction
 * picked in the radio buttons. A button click posts DoEnable or DoDisable through
 * PostActionDesired. Each one acts only while the template is connected, and on success locks or
 * unlocks the choice panels and swaps the button and status texts. The status label text is the
 * only record of the current state. On load, choices that do not fit the device or port are
 * disabled.
 */
using System;
using System.Windows.Forms;
using PcHostGui.Templates;
using PcHostGui.Templates.Common_Templates;
using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates.ONU_Templates;
using PcHostGui;
using Ixnedex.Host.Messages;

namespace PcHostGui.Panels.Common_Panels
{
    public partial class PortLoopbackPanel : TemplatedControl
    {
        PortLoopbackTemplate template;

        public PortLoopbackPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Skips InitializeComponent, so FinishConstruction must run before Load or any click, or
        /// the controls are still null.
        /// </summary>
        public PortLoopbackPanel(PortLoopbackTemplate template)
        {
            this.template = template;
        }

        public override void FinishConstruction()
        {
            InitializeComponent();
        }

        public override bool CanApply
        {
            get
            {
                return false;
            }
        }

        public override bool CanRevert
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The setter drops the value, so the template stays the one given to the constructor.
        /// </summary>
        public override DeviceTemplate Template
        {
            get
            {
                return template;
            }
            set
            {
            }
        }

        public override void RevertWidgets()
        {
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();
        }

        public override void UserViewStopped()
        {
            base.UserViewStopped();
        }

        OltTemplate GetOlt()
        {
            return template.FirstClassDevice.Olt;
        }

        /// <summary>
        /// Any state other than MAC checked maps to PHY, so the MAC default wins when PHY is
        /// disabled.
        /// </summary>
        LoopbackPlaces GetPlace()
        {
            if (RadioBoxMac.Checked)
                return LoopbackPlaces.Mac;
            else
                return LoopbackPlaces.Phy;
        }

        /// <summary>
        /// The three direction radios share PanelDirection, so at most one is checked; the throw is
        /// reached only when none is.
        /// </summary>
        LoopbackDirections GetWay()
        {
            if (RadioBoxUpToDown.Checked)
                return LoopbackDirections.UpstreamToDownstream;
            if (RadioBoxDownToUp.Checked)
                return LoopbackDirections.DownstreamToUpstream;
            if (RadioBoxCrossNni.Checked)
                return LoopbackDirections.CrossNni;
            throw new NotSupportedException();
        }

        private void DoEnable()
        {
            // Change only if connected
            if ( template.IsConnected )
            {
                if (template.Enable(GetPlace(), GetWay()))
                {
                    PanelLocation.Enabled = false;
                    PanelDirection.Enabled = false;
                    ButtonLoopback.Text = "Disable Loopback";
                    LabelStatus.Text = "Loopback is Enabled";
                }
            }
        }

        private void DoDisable()
        {
            // Change only if connected
            if ( template.IsConnected )
            {
                // Reads the radios again; DoEnable disabled both panels, so they still hold the
                // values used to enable.
                if (template.Disable(GetPlace(), GetWay()))
                {
                    PanelLocation.Enabled = true;
                    PanelDirection.Enabled = true;
                    ButtonLoopback.Text = "Enable Loopback";
                    LabelStatus.Text = "Loopback is Disabled";
                }
            }
        }

        private void ButtonLoopback_Click(object pSender, EventArgs e)
        {
            // Matches the exact text set by the designer and DoDisable; editing either string
            // without this one makes every click try to disable.
            if (LabelStatus.Text == "Loopback is Disabled")
                PostActionDesired(true, new MethodInvoker(DoEnable));
            else
                PostActionDesired(true, new MethodInvoker(DoDisable));
        }

        private void PortLoopbackPanel_Load(object pSender, EventArgs e)
        {
            if ( (template.FirstClassDevice as OnuTemplate) == null )
                RadioBoxPhy.Enabled = false; // The PHY is only available for ONU

            // Always disabled, leaving the default downstream-to-upstream or cross-NNI.
            RadioBoxUpToDown.Enabled = false;

            OltPortTemplate olt_port = template.Parent as OltPortTemplate;
            // A parent that is not an OltPortTemplate gives null and also disables cross-NNI.
            if ( olt_port == null || olt_port.PortType != Ixnedex.Utils.Internal.PortType.NniPort )
                RadioBoxCrossNni.Enabled = false; // The CrossNni is only available for network ports on OLT
        }
    }
}
