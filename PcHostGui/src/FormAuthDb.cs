using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Utilities;

namespace PcHostGui
{
    /// <summary>
    /// Editor of the link secrets used for EAP authentication: one row per link MAC. AuthDb hands
    /// in a database to show and, after OK, gives back a new one built from the rows.
    /// </summary>
    public class FormAuthDb : Form
    {
        private readonly DataGridView grid = new DataGridView();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public FormAuthDb()
        {
            Text = "Link Secrets";
            ClientSize = new System.Drawing.Size(420, 300);
            StartPosition = FormStartPosition.CenterParent;

            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = true;
            grid.AllowUserToDeleteRows = true;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Columns.Add("colMac", "Link MAC");
            grid.Columns.Add("colSecret", "Secret");

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 32 };
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);

            Controls.Add(grid);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public AuthDb AuthDb
        {
            get
            {
                var db = new AuthDb();
                foreach (DataGridViewRow row in grid.Rows)
                {
                    if (row.IsNewRow)
                        continue;
                    string mac = Convert.ToString(row.Cells[0].Value);
                    if (string.IsNullOrEmpty(mac))
                        continue;
                    db[MacAddress.Parse(mac.Trim())] = Convert.ToString(row.Cells[1].Value) ?? "";
                }
                return db;
            }
            set
            {
                grid.Rows.Clear();
                if (value == null)
                    return;
                foreach (KeyValuePair<MacAddress, string> entry in value)
                    grid.Rows.Add(entry.Key.ToString().ToUpper(), entry.Value);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Every MAC must parse before the dialog closes.
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow)
                    continue;
                string mac = Convert.ToString(row.Cells[0].Value);
                if (string.IsNullOrEmpty(mac))
                    continue;
                try
                {
                    MacAddress.Parse(mac.Trim());
                }
                catch (Exception)
                {
                    MessageBox.Show(this, "Not a MAC address: " + mac, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    grid.CurrentCell = row.Cells[0];
                    return;
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}
