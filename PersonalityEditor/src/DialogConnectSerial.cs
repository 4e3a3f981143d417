using System;
using System.Drawing;
using System.Windows.Forms;
using OltCommunicationLib;
using Utilities;

namespace PersonalityEditor
{
    /// <summary>
    /// Asks for the serial connection to a device console: a local COM port and baud rate, or a
    /// Comtrol box's IP address and TCP port. Recent connections (Prefs) can be picked from a list;
    /// the one chosen goes to the front of it.
    /// </summary>
    public class DialogConnectSerial : Form
    {
        private readonly ComboBox comboRecent;
        private readonly RadioButton radioLocal;
        private readonly RadioButton radioComtrol;
        private readonly NumericUpDown numComPort;
        private readonly ComboBox comboBaud;
        private readonly TextBox textIp;
        private readonly NumericUpDown numTcpPort;

        public DialogConnectSerial()
        {
            Text = "Connect to Serial Port";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 230);

            Controls.Add(new Label { Text = "Recent:", Location = new Point(8, 11), AutoSize = true });
            comboRecent = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(80, 8), Width = 210 };
            foreach (ConnectionInfo info in Prefs.GetRecentSerialConnections())
                comboRecent.Items.Add(new RecentItem(info));
            comboRecent.SelectedIndexChanged += ComboRecent_SelectedIndexChanged;
            Controls.Add(comboRecent);

            radioLocal = new RadioButton { Text = "Local COM port", Location = new Point(8, 40), AutoSize = true, Checked = true };
            numComPort = new NumericUpDown { Location = new Point(150, 38), Width = 60, Minimum = 1, Maximum = 256, Value = 1 };
            Controls.Add(new Label { Text = "Baud rate:", Location = new Point(24, 69), AutoSize = true });
            comboBaud = new ComboBox { Location = new Point(150, 66), Width = 90 };
            comboBaud.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200" });
            comboBaud.Text = "115200";

            radioComtrol = new RadioButton { Text = "Comtrol (serial via Ethernet)", Location = new Point(8, 100), AutoSize = true };
            Controls.Add(new Label { Text = "IP address:", Location = new Point(24, 131), AutoSize = true });
            textIp = new TextBox { Location = new Point(150, 128), Width = 120, Text = "192.168.1.0" };
            Controls.Add(new Label { Text = "TCP port:", Location = new Point(24, 159), AutoSize = true });
            numTcpPort = new NumericUpDown { Location = new Point(150, 156), Width = 70, Minimum = 1, Maximum = 65535, Value = 8000 };

            radioLocal.CheckedChanged += (s, e) => UpdateEnabled();
            Controls.AddRange(new Control[] { radioLocal, numComPort, comboBaud, radioComtrol, textIp, numTcpPort });

            Button ok = new Button { Text = "Connect", Location = new Point(132, 196) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(214, 196) };
            ok.Click += Ok_Click;
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;

            if (comboRecent.Items.Count > 0)
                comboRecent.SelectedIndex = 0;
            UpdateEnabled();
        }

        public bool SerialViaEthernet
        {
            get { return radioComtrol.Checked; }
        }

        /// <summary>
        /// The COM port number, or the Comtrol's TCP port when SerialViaEthernet.
        /// </summary>
        public int PortNum
        {
            get { return SerialViaEthernet ? (int)numTcpPort.Value : (int)numComPort.Value; }
        }

        public int BaudRate
        {
            get
            {
                int baud;
                return int.TryParse(comboBaud.Text, out baud) ? baud : 115200;
            }
        }

        public IpAddress IpAddress
        {
            get { return IpAddress.Parse(textIp.Text.Trim()); }
        }

        private void UpdateEnabled()
        {
            numComPort.Enabled = comboBaud.Enabled = radioLocal.Checked;
            textIp.Enabled = numTcpPort.Enabled = radioComtrol.Checked;
        }

        private void ComboRecent_SelectedIndexChanged(object sender, EventArgs e)
        {
            ConnectionInfo info = ((RecentItem)comboRecent.SelectedItem).Info;
            if (info.Type == ConnectionType.Comtrol)
            {
                radioComtrol.Checked = true;
                textIp.Text = info.Comtrol.IP.ToString();
                numTcpPort.Value = Math.Max(1, Math.Min(65535, info.Comtrol.Port));
            }
            else
            {
                radioLocal.Checked = true;
                numComPort.Value = Math.Max(1, Math.Min(256, info.Serial.Port));
                comboBaud.Text = info.Serial.BaudRate.ToString();
            }
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            ConnectionInfo info = new ConnectionInfo();
            if (SerialViaEthernet)
            {
                try
                {
                    info.Comtrol.IP = IpAddress;
                }
                catch (Exception)
                {
                    MessageBox.Show(this, "Please enter a valid IP address.", "Connect", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                info.Type = ConnectionType.Comtrol;
                info.Comtrol.Port = PortNum;
            }
            else
            {
                info.Type = ConnectionType.Serial;
                info.Serial.Port = PortNum;
                info.Serial.BaudRate = BaudRate;
            }
            Prefs.AddRecentSerialConnection(info);
            DialogResult = DialogResult.OK;
        }

        private class RecentItem
        {
            public readonly ConnectionInfo Info;

            public RecentItem(ConnectionInfo info)
            {
                Info = info;
            }

            public override string ToString()
            {
                return Info.Type == ConnectionType.Comtrol ? Info.Comtrol.GetDescription() : "COM" + Info.Serial.Port + " @ " + Info.Serial.BaudRate;
            }
        }
    }
}
