using System;
using System.Drawing;
using System.Windows.Forms;

namespace SharedControls.FirmwareUpgrade
{
    /// <summary>
    /// Asks for the TFTP packet size used when upgrading TELBEZO ONUs.
    /// </summary>
    public class TelbezoUpgradeParametersForm : Form
    {
        private const uint DefaultTelbezoPacketSize = 512;

        private readonly NumericUpDown numPacketSize;

        public TelbezoUpgradeParametersForm()
        {
            Text = "Upgrade Parameters";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(260, 80);

            Label lblPacketSize = new Label() { Text = "TELBEZO packet size:", AutoSize = true, Location = new Point(8, 12) };
            numPacketSize = new NumericUpDown()
            {
                Minimum = 1,
                Maximum = 65464,
                Value = DefaultTelbezoPacketSize,
                Location = new Point(140, 10),
                Width = 110,
            };
            Button btnOK = new Button() { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(94, 46) };
            Button btnCancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(175, 46) };
            Controls.AddRange(new Control[] { lblPacketSize, numPacketSize, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// The packet size in bytes (512 unless changed).
        /// </summary>
        public uint TelbezoPacketSize
        {
            get { return (uint)numPacketSize.Value; }
            set { numPacketSize.Value = value; }
        }
    }
}
