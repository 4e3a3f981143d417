using System;
using System.Drawing;
using System.Windows.Forms;

namespace PlaybackEditor
{
    /// <summary>
    /// Asks for the new time (ms) of the first message, and whether all messages or only the
    /// selected ones are shifted.
    /// </summary>
    public class DialogStartTime : Form
    {
        private readonly NumericUpDown numStart;
        private readonly ComboBox comboApplyTo;

        public DialogStartTime(decimal startTime)
        {
            DialogLayout.MakeDialog(this, "Start Time", 260, 105);

            Controls.Add(new Label { Text = "Start time (ms):", Location = new Point(12, 14), AutoSize = true });
            numStart = DialogLayout.TimeBox(new Point(118, 12), startTime);
            Controls.Add(new Label { Text = "Apply to:", Location = new Point(12, 42), AutoSize = true });
            comboApplyTo = DialogLayout.ApplyToCombo(new Point(118, 39));
            Controls.Add(numStart);
            Controls.Add(comboApplyTo);

            DialogLayout.AddOkCancel(this, 72);
        }

        public decimal StartTime
        {
            get { return numStart.Value; }
        }

        public ApplyToSubset ApplyTo
        {
            get { return (ApplyToSubset)comboApplyTo.SelectedIndex; }
        }
    }
}
