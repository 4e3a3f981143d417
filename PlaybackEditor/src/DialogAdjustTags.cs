using System;
using System.Drawing;
using System.Windows.Forms;

namespace PlaybackEditor
{
    /// <summary>
    /// Asks for the first correlation tag and the step between tags when renumbering a list.
    /// </summary>
    public class DialogAdjustTags : Form
    {
        private readonly NumericUpDown numStart;
        private readonly NumericUpDown numInterval;

        public DialogAdjustTags()
        {
            DialogLayout.MakeDialog(this, "Adjust Correlation Tags", 250, 105);

            Controls.Add(new Label { Text = "Start tag:", Location = new Point(12, 14), AutoSize = true });
            numStart = new NumericUpDown { Location = new Point(120, 12), Width = 118, Minimum = 0, Maximum = ushort.MaxValue, Value = 0 };
            Controls.Add(new Label { Text = "Interval:", Location = new Point(12, 42), AutoSize = true });
            numInterval = new NumericUpDown { Location = new Point(120, 40), Width = 118, Minimum = 0, Maximum = ushort.MaxValue, Value = 1 };
            Controls.Add(numStart);
            Controls.Add(numInterval);

            DialogLayout.AddOkCancel(this, 72);
        }

        public ushort StartTag
        {
            get { return (ushort)numStart.Value; }
        }

        public ushort Interval
        {
            get { return (ushort)numInterval.Value; }
        }
    }
}
