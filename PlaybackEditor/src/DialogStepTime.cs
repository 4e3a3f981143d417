using System;
using System.Drawing;
using System.Windows.Forms;

namespace PlaybackEditor
{
    /// <summary>
    /// Asks for the start time and the fixed interval (ms) used to respace messages, and whether
    /// all messages or only the selected ones are respaced.
    /// </summary>
    public class DialogStepTime : Form
    {
        private readonly NumericUpDown numStart;
        private readonly NumericUpDown numInterval;
        private readonly ComboBox comboApplyTo;

        public DialogStepTime(decimal startTime)
        {
            DialogLayout.MakeDialog(this, "Step Time", 260, 133);

            Controls.Add(new Label { Text = "Start time (ms):", Location = new Point(12, 14), AutoSize = true });
            numStart = DialogLayout.TimeBox(new Point(118, 12), startTime);
            Controls.Add(new Label { Text = "Interval (ms):", Location = new Point(12, 42), AutoSize = true });
            numInterval = DialogLayout.TimeBox(new Point(118, 40), Settings.DefaultOffset);
            Controls.Add(new Label { Text = "Apply to:", Location = new Point(12, 70), AutoSize = true });
            comboApplyTo = DialogLayout.ApplyToCombo(new Point(118, 67));
            Controls.AddRange(new Control[] { numStart, numInterval, comboApplyTo });

            DialogLayout.AddOkCancel(this, 100);
        }

        public decimal StartTime
        {
            get { return numStart.Value; }
        }

        public decimal Interval
        {
            get { return numInterval.Value; }
        }

        public ApplyToSubset ApplyTo
        {
            get { return (ApplyToSubset)comboApplyTo.SelectedIndex; }
        }
    }
}
