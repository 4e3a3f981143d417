using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Utilities;

namespace PlaybackEditor
{
    /// <summary>
    /// Lists the MAC addresses found in a message list, each with a box for the address that
    /// replaces it. Every row becomes a pair; an unchanged row maps its address to itself.
    /// </summary>
    public class FrmMacAddressReplace : Form
    {
        private readonly DataGridView grid;
        private readonly List<MacAddress> macs;

        public FrmMacAddressReplace(IEnumerable<MacAddress> macs)
        {
            this.macs = new List<MacAddress>(macs);

            Text = "Replace MAC Addresses";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            ClientSize = new Size(360, 300);

            grid = new DataGridView
            {
                Location = new Point(12, 12),
                Size = new Size(336, 240),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "MAC Address", ReadOnly = true });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Replace With" });
            foreach (MacAddress mac in this.macs)
                grid.Rows.Add(mac.ToString(), mac.ToString());
            Controls.Add(grid);

            Button ok = DialogLayout.AddOkCancel(this, 265);
            foreach (Control c in Controls)
                if (c is Button)
                    c.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ok.DialogResult = DialogResult.None;
            ok.Click += Ok_Click;
        }

        /// <summary>
        /// The (old, new) pairs of all rows.
        /// </summary>
        public List<Pair<MacAddress, MacAddress>> GetMacPairs()
        {
            List<Pair<MacAddress, MacAddress>> pairs = new List<Pair<MacAddress, MacAddress>>();
            for (int i = 0; i < macs.Count; i++)
            {
                MacAddress replacement = MacAddress.Parse(GetReplacementText(i));
                pairs.Add(new Pair<MacAddress, MacAddress>(macs[i], replacement));
            }
            return pairs;
        }

        private string GetReplacementText(int row)
        {
            object value = grid.Rows[row].Cells[1].Value;
            return value == null ? "" : value.ToString().Trim();
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            grid.EndEdit();
            for (int i = 0; i < macs.Count; i++)
            {
                try
                {
                    MacAddress.Parse(GetReplacementText(i));
                }
                catch (Exception)
                {
                    MessageBox.Show(this, "\"" + GetReplacementText(i) + "\" is not a valid MAC address.", "Replace MAC Addresses", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    grid.CurrentCell = grid.Rows[i].Cells[1];
                    return;
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}
