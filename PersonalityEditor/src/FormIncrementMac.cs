using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PersonalityEditor
{
    /// <summary>
    /// Adds an amount to every MAC address of the profile: the 48-bit fields whose name contains
    /// "MAC". The list shows each one with its current value; only the checked ones change.
    /// </summary>
    public class FormIncrementMac : Form
    {
        private const int MacBits = 48;
        private const ulong MacMask = 0xFFFFFFFFFFFFUL;

        private readonly CheckedListBox listMacs;
        private readonly NumericUpDown numAmount;
        private readonly List<PersNodeField> macFields;

        public FormIncrementMac(PersTree pTree)
        {
            Text = "Increment MAC Addresses";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 250);

            macFields = FindMacFields(pTree);

            listMacs = new CheckedListBox { Location = new Point(8, 8), Size = new Size(364, 180), CheckOnClick = true };
            foreach (PersNodeField field in macFields)
                listMacs.Items.Add(field.Path + "  (" + field.Value[0].ToString("X12") + ")", true);

            Controls.Add(new Label { Text = "Increment by:", Location = new Point(8, 199), AutoSize = true });
            numAmount = new NumericUpDown { Location = new Point(100, 196), Width = 80, Minimum = -65535, Maximum = 65535, Value = 1 };

            Button ok = new Button { Text = "Increment", Location = new Point(214, 218) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(296, 218) };
            ok.Click += Ok_Click;
            ok.Enabled = macFields.Count > 0;

            Controls.AddRange(new Control[] { listMacs, numAmount, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// The fields FormIncrementMac works on, in tree order.
        /// </summary>
        public static List<PersNodeField> FindMacFields(PersTree tree)
        {
            List<PersNodeField> fields = new List<PersNodeField>();
            tree.FindPersNode(delegate(PersNode n)
            {
                PersNodeField f = n as PersNodeField;
                if (f != null && f.NumBits == MacBits && f.Value.Length == 1 && f.Name.ToUpper().Contains("MAC"))
                    fields.Add(f);
                return false;
            });
            return fields;
        }

        /// <summary>
        /// The address plus amount, wrapping within 48 bits.
        /// </summary>
        public static ulong Increment(ulong mac, long amount)
        {
            return (ulong)((long)mac + amount) & MacMask;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            long amount = (long)numAmount.Value;
            for (int i = 0; i < macFields.Count; i++)
            {
                if (listMacs.GetItemChecked(i))
                    macFields[i].Value = new[] { Increment(macFields[i].Value[0], amount) };
            }
            DialogResult = DialogResult.OK;
        }
    }
}
