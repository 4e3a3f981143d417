using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace PersonalityEditor
{
    /// <summary>
    /// Shows the profile's chip settings (chip type, product ID, personality version, flash start
    /// address, byte order); they can be changed only in author mode.
    /// </summary>
    public class DialogChip : Form
    {
        private readonly PersTree tree;
        private readonly ComboBox comboChip;
        private readonly TextBox textProductId;
        private readonly TextBox textVersion;
        private readonly TextBox textStartAddress;
        private readonly CheckBox checkBigEndian;

        public DialogChip(PersTree pTree, bool pEditable)
        {
            tree = pTree;
            Text = "Chip Options";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(280, 190);

            comboChip = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            comboChip.Items.AddRange(new object[] { ChipType.Onu, ChipType.Olt });
            comboChip.SelectedItem = tree.ChipType;
            textProductId = new TextBox { Text = tree.ProductID.ToString("X") };
            textVersion = new TextBox { Text = tree.PersVersion.ToString("X") };
            textStartAddress = new TextBox { Text = tree.StartAddress.ToString("X") };
            checkBigEndian = new CheckBox { Checked = tree.BigEndian };

            AddRow(0, "Chip Type:", comboChip);
            AddRow(1, "Product ID (hex):", textProductId);
            AddRow(2, "Version (hex):", textVersion);
            AddRow(3, "Start Address (hex):", textStartAddress);
            AddRow(4, "Big Endian:", checkBigEndian);

            Button ok = new Button { Text = "OK", Location = new Point(112, 158) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(196, 158) };
            ok.Click += Ok_Click;
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;

            foreach (Control c in new Control[] { comboChip, textProductId, textVersion, textStartAddress, checkBigEndian })
                c.Enabled = pEditable;
        }

        private void AddRow(int row, string label, Control control)
        {
            Controls.Add(new Label { Text = label, Location = new Point(8, 12 + row * 28), AutoSize = true });
            control.Location = new Point(130, 8 + row * 28);
            control.Width = 140;
            Controls.Add(control);
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            ulong id, version, start;
            if (!ulong.TryParse(textProductId.Text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out id) ||
                !ulong.TryParse(textVersion.Text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out version) ||
                !ulong.TryParse(textStartAddress.Text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out start))
            {
                MessageBox.Show(this, "Product ID, version and start address must be hexadecimal numbers.", "Chip Options",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            tree.ChipType = (ChipType)comboChip.SelectedItem;
            tree.ProductID = id;
            tree.PersVersion = version;
            tree.StartAddress = start;
            tree.BigEndian = checkBigEndian.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}
