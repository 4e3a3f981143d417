/*
 * Lets the user shut down ONU laser transmit from the OLT, for every ONU on one EPON port or for
 * one chosen ONU. FinishConstruction builds the controls and lists the OLT's EPON ports, the radio
 * handlers enable only the inputs that matter, and the Shutdown click turns the selections into a
 * port, a MAC and a time for the template's ShutdownOnuLaser.
 */
using System.Windows.Forms;

using Utilities;

using PcHostGui.Templates;
using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates.ONU_Templates;
using PortLabel = PcHostGui.Templates.PortLabel;

namespace PcHostGui.Panels.OLT_Panels
{
    /// <summary>
    /// Describes visuals for disabling lasers at the OLT
    /// </summary>
    public partial class OltOnuLaserPanel : TemplatedControl
    {
        #region Vars
        /// <summary>
        /// Set by the constructor or the Template setter; FinishConstruction reads its OLT port
        /// count, so it must be set before then.
        /// </summary>
        private OltOnuLaserTemplate template;
        #endregion

        #region Constructor
        public OltOnuLaserPanel(OltOnuLaserTemplate template)
        {
            this.template = template;
        }
        #endregion

        public override void FinishConstruction()
        {
            InitializeComponent();

            // Set default EPON values
            comboOltEpon.BeginUpdate();
            comboOltEpon.Items.Clear();
            // Ports are added in order from 0, so a combo index equals the EPON port number that
            // the Shutdown click sends.
            for (ushort i = 0; i < template.Olt.Info.NumEponPorts; i++)
            {
                PortLabel port = new PortLabel(Ixnedex.Utils.Internal.PortType.Epon, i);
                comboOltEpon.Items.Add(port.ToOltString());
            }
            comboOltEpon.SelectedIndex = 0;
            comboOltEpon.EndUpdate();
        }

        #region TemplatedControl Interface Functions
        public override bool CanApply
        {
            get { return false; }
        }

        public override bool CanRevert
        {
            get { return false; }
        }

        public override Templates.DeviceTemplate Template
        {
            get { return null; }
            set { template = value as OltOnuLaserTemplate; }
        }

        public override void UserViewStarted()
        {
            comboOnu.StateManager = StateManager;
        }
        #endregion

        #region Events
        /// <summary>
        /// Both radios sit in grpTarget, so this runs whenever the target choice changes and swaps
        /// which combo is enabled.
        /// </summary>
        private void radioAllOnus_CheckedChanged(object sender, System.EventArgs e)
        {
            comboOltEpon.Enabled = radioAllOnus.Checked;
            comboOnu.Enabled = radioSingleOnu.Checked;
        }

        private void radioSpecific_CheckedChanged(object sender, System.EventArgs e)
        {
            numTime.Enabled = radioSpecific.Checked;
        }

        private void btnShutdown_Click(object sender, System.EventArgs e)
        {
            // deterimne the correct address and broadcast based on the button selected
            ushort portId;
            MacAddress mac;
            if (radioAllOnus.Checked)
            {
                // The selected index serves as the port number, and the broadcast MAC stands for
                // all ONUs on it.
                portId = (ushort) comboOltEpon.SelectedIndex;
                mac = MacAddress.Broadcast;
            }
            else
            {
                // single onu selected, get it
                OnuTemplate item = comboOnu.SelectedOnu;
                if (item == null)
                {
                    // With no ONU selected, nothing is sent.
                    return;
                }
                mac = item.Mac;
                portId = item.Info.Info.EponPort;
            }
 
            // determine the correct disable time
            ushort time;
            if (radioIndefinite.Checked)
            {
                // The spinner allows 1 through 65534, so 65535 (indefinite) and 0 (immediate)
                // never clash with a timed value; a spinner value of 30 sends 30.
                time = ushort.MaxValue;
            }
            else if (radioImmediate.Checked)
            {
                time = 0;
            }
            else
            {
                time = (ushort)numTime.Value;
            }

            // send the message
            template.ShutdownOnuLaser(portId, mac, time);
        }

        #endregion
    }
}
