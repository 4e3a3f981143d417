using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using OltCommunicationLib;
using Utilities;

namespace PersonalityEditor
{
    /// <summary>
    /// Reads (pLoad) or writes the personality of an OLT or ONU over the OLT host interface
    /// (TFTP, EthernetOperations). With an existing connection only the ONU is asked for;
    /// otherwise the host and OLT addresses too.
    /// </summary>
    public class FormSyncEthernet : Form
    {
        private readonly PersTree tree;
        private readonly OltCommunication connection;
        private readonly bool load;
        private readonly TextBox textHostIp;
        private readonly TextBox textOltIp;
        private readonly ComboBox comboOnuMac;
        private readonly StatusBar status;

        public FormSyncEthernet(PersTree pTree, OltCommunication pConnection, MacAddress pOnuMac, bool pLoad)
        {
            tree = pTree;
            connection = pConnection;
            load = pLoad;
            Text = pLoad ? "Load Via OLT Host" : "Send Via OLT Host";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(330, 160);

            textHostIp = AddRow(0, "Host IP:", new TextBox { Text = "127.0.0.1" });
            textOltIp = AddRow(1, "OLT IP:", new TextBox { Text = "127.0.0.1" });
            comboOnuMac = AddRow(2, "ONU MAC:", new ComboBox());
            textHostIp.Enabled = textOltIp.Enabled = connection == null;
            comboOnuMac.Enabled = tree.ChipType != ChipType.Olt;
            if (pOnuMac != null)
                comboOnuMac.Text = pOnuMac.ToString();

            Button find = new Button { Text = "Find ONUs", Location = new Point(8, 100), Enabled = comboOnuMac.Enabled };
            Button go = new Button { Text = pLoad ? "Load" : "Send", Location = new Point(162, 100) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(244, 100) };
            find.Click += Find_Click;
            go.Click += Go_Click;
            status = new StatusBar();
            Controls.AddRange(new Control[] { find, go, cancel, status });
            AcceptButton = go;
            CancelButton = cancel;
        }

        private T AddRow<T>(int row, string label, T control) where T : Control
        {
            Controls.Add(new Label { Text = label, Location = new Point(8, 12 + row * 28), AutoSize = true });
            control.Location = new Point(90, 8 + row * 28);
            control.Width = 230;
            Controls.Add(control);
            return control;
        }

        private EthernetOperations CreateOperations()
        {
            MacAddress mac = null;
            if (tree.ChipType != ChipType.Olt && comboOnuMac.Text.Trim().Length > 0)
                mac = MacAddress.Parse(comboOnuMac.Text.Trim());

            EthernetOperations ops = connection != null
                ? new EthernetOperations(connection, tree, mac)
                : new EthernetOperations(IpAddress.Parse(textOltIp.Text.Trim()), IpAddress.Parse(textHostIp.Text.Trim()), tree, mac);
            ops.StatusMessageReady += message => { status.Text = message; Application.DoEvents(); };
            return ops;
        }

        private void Find_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                List<MacAddress> macs = CreateOperations().GetOnuMacAddresses();
                comboOnuMac.Items.Clear();
                foreach (MacAddress mac in macs)
                    comboOnuMac.Items.Add(mac.ToString());
                if (macs.Count > 0)
                    comboOnuMac.SelectedIndex = 0;
                status.Text = macs.Count + " ONU(s) found";
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Could not get the ONUs: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void Go_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if (load)
                {
                    ValidationResult result = CreateOperations().LoadPersonality(FormPrimary.ReactToValidationResult);
                    if (result.Severity != ValidationResultSeverity.Success)
                        throw new ApplicationException(result.Error);
                    FormPrimary.Instance.UpdateSelectedNode();
                }
                else
                {
                    string error = CreateOperations().SendPersonality();
                    if (error != null)
                        throw new ApplicationException(error);
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, (load ? "Loading" : "Sending") + " the personality failed: " + ex.Message, Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
