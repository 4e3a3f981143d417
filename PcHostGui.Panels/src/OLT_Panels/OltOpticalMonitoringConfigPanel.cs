/*
 * A WinForms panel edits an optical-monitoring template: hardware type, I2C bus, speed, device and
 * register addresses, register length and five coefficients. FinishConstruction builds the
 * controls and fills the hardware list. Each widget's change handler writes its value straight
 * into the template. RevertWidgets goes the other way, copying template values into the widgets on
 * the UI thread. The shared suspendEvents flag keeps that loading from being written back.
 */
using System;
using System.Windows.Forms;
using PcHostGui.Templates;
using OLTMonTemplate = PcHostGui.Templates.OLT_Templates.OltOpticalMonitoringConfigTemplate;

namespace PcHostGui.Panels.OLT_Panels
{
    public partial class OltOpticalMonitoringConfigPanel : TemplatedControl
    {
        /// <summary>
        /// Set while code fills widgets, so the ValueChanged, TextChanged and SelectedIndexChanged
        /// handlers skip copying those values into the template.
        /// </summary>
        private bool suspendEvents = false;

        private OLTMonTemplate template;

        /// <summary>
        /// Only stores the template; the controls do not exist until FinishConstruction calls
        /// InitializeComponent.
        /// </summary>
        public OltOpticalMonitoringConfigPanel(OLTMonTemplate template)
        {
            this.template = template;
        }

        public override void FinishConstruction()
        {
            InitializeComponent();

            // Setting SelectedIndex below raises SelectedIndexChanged; the flag stops the handler
            // from writing HWType.None into the template.
            suspendEvents = true;

            // The list order must match the numeric values of HWType, because the selected index
            // and the enum are cast to each other.
            comboHwType.Items.Add("Optical Monitoring Not Supported");
            comboHwType.Items.Add("SFF-8472 Compiant");
            comboHwType.Items.Add("ADC 7992");
            comboHwType.Items.Add("ADC 7992 Hybrid");
            comboHwType.Items.Add("Strobe Only");
            comboHwType.SelectedIndex = (int)OLTMonTemplate.HWType.None;

            // Narrows the link to the first four characters, "0xA2", replacing the designer's
            // 30-character area.
            lnkDevAddrHint.LinkArea = new LinkArea(0, 4);

            suspendEvents = false;
        }

        public override bool CanApply
        {
            get
            {
                return true;
            }
        }

        public override bool CanRevert
        {
            get
            {
                return true;
            }
        }

        public override DeviceTemplate Template
        {
            get
            {
                return template;
            }
            set
            {
                // A template of any other type becomes null through the as cast, and RevertWidgets
                // then returns without touching the widgets.
                template = value as OLTMonTemplate;
            }
        }

        public override void RevertWidgets()
        {
            if (template == null) return;
            // Invoke runs RevertWidgetsGui on the thread that owns the panel and waits for it, so
            // callers on other threads can still revert.
            this.Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            // Without the flag, each assignment below would fire its handler and write the same
            // value back into the template.
            suspendEvents = true;

            comboHwType.SelectedIndex = (int)template.HardwareType;
            numBus.Value = template.Bus;
            numSpeed.Value = template.Speed;
            numDevAddr.Value = template.Device;
            numRegAddr.Value = template.Register;
            numRegLen.Value = template.Length;
            numPwr4.Value = template.Pwr4;
            numPwr3.Value = template.Pwr3;
            numPwr2.Value = template.Pwr2;
            numPwr1.Value = template.Pwr1;
            numPwr0.Value = template.Pwr0;
            
            suspendEvents = false;
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();

            // If we come back to this view after navigating to a different device,
            // revert back to the server's current values.
            if (template != null)
            {
                RevertIfDirty();
            }
        }

        public override void DoApply()
        {
            base.DoApply();
            DoRevert();
        }

        private void comboHwType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (suspendEvents) return;
            // The index maps directly to HWType, for example index 2 becomes (HWType)2.
            template.HardwareType = (OLTMonTemplate.HWType)comboHwType.SelectedIndex;
        }

        private void numBus_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents) return;
            // The designer caps this spinner at 255, so the byte cast keeps the whole value.
            template.Bus = (byte)numBus.Value;
        }

        private void numSpeed_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents) return;
            // The speed spinner's Maximum is 255, which fits in the byte cast.
            template.Speed = (byte)numSpeed.Value;
        }

        private void numDevAddr_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents) return;
            template.Device = (byte)numDevAddr.Value;
        }

        private void numRegAddr_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents) return;
            template.Register = (byte)numRegAddr.Value;
        }

        private void numRegLen_ValueChanged(object sender, EventArgs e)
        {
            if (suspendEvents) return;
            template.Length = (byte)numRegLen.Value;
        }

        private void numPwr4_TextChanged(object sender, EventArgs e)
        {
            if (suspendEvents) return;
            // Runs on every text change, so each keystroke stores the box's current Value in the
            // template.
            template.Pwr4 = numPwr4.Value;
        }

        private void numPwr3_TextChanged(object sender, EventArgs e)
        {
            if (suspendEvents) return;
            template.Pwr3 = numPwr3.Value;
        }

        private void numPwr2_TextChanged(object sender, EventArgs e)
        {
            if (suspendEvents) return;
            template.Pwr2 = numPwr2.Value;
        }

        private void numPwr1_TextChanged(object sender, EventArgs e)
        {
            if (suspendEvents) return;
            template.Pwr1 = numPwr1.Value;
        }

        private void numPwr0_TextChanged(object sender, EventArgs e)
        {
            if (suspendEvents) return;
            template.Pwr0 = numPwr0.Value;
        }

        private void lnkDevAddrHint_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Setting Value raises numDevAddr_ValueChanged, which stores 0xA2 (162) in
            // template.Device.
            numDevAddr.Value = 0xA2;
        }

        private void chkBusHex_CheckedChanged(object sender, EventArgs e)
        {
            // Changes only how the spinner shows its number; the value and the template stay as
            // they are.
            numBus.Hexadecimal = chkBusHex.Checked;
        }

        private void chkDevAddrHex_CheckedChanged(object sender, EventArgs e)
        {
            numDevAddr.Hexadecimal = chkDevAddrHex.Checked;
        }

        private void chkRegAddrHex_CheckedChanged(object sender, EventArgs e)
        {
            numRegAddr.Hexadecimal = chkRegAddrHex.Checked;
        }

        private void chkRegLenHex_CheckedChanged(object sender, EventArgs e)
        {
            numRegLen.Hexadecimal = chkRegLenHex.Checked;
        }
    }
}
