using System;
using System.Drawing;
using System.Windows.Forms;

namespace PlaybackEditor
{
    /// <summary>
    /// Layout pieces shared by the small dialogs.
    /// </summary>
    internal static class DialogLayout
    {
        /// <summary>
        /// Makes the form a fixed dialog centred on its owner.
        /// </summary>
        public static void MakeDialog(Form form, string title, int width, int height)
        {
            form.Text = title;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.ClientSize = new Size(width, height);
        }

        /// <summary>
        /// Adds OK and Cancel at the bottom right of a dialog, at the given height; returns OK.
        /// </summary>
        public static Button AddOkCancel(Form form, int y)
        {
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cancel.Location = new Point(form.ClientSize.Width - cancel.Width - 12, y);
            ok.Location = new Point(cancel.Left - ok.Width - 6, y);
            form.Controls.Add(ok);
            form.Controls.Add(cancel);
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            return ok;
        }

        /// <summary>
        /// A drop-down list of the ApplyToSubset choices (without Count), first one selected.
        /// </summary>
        public static ComboBox ApplyToCombo(Point location)
        {
            ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = location, Width = 130 };
            for (int i = 0; i < (int)ApplyToSubset.Count; i++)
                combo.Items.Add(ApplyToSubsetNames.GetNiceName((ApplyToSubset)i));
            combo.SelectedIndex = 0;
            return combo;
        }

        /// <summary>
        /// A box for a time in milliseconds (three decimals, never negative).
        /// </summary>
        public static NumericUpDown TimeBox(Point location, decimal value)
        {
            NumericUpDown box = new NumericUpDown
            {
                Location = location,
                Width = 130,
                DecimalPlaces = 3,
                Minimum = 0,
                Maximum = decimal.MaxValue,
                Increment = 1
            };
            box.Value = Math.Max(0, value);
            return box;
        }
    }
}
