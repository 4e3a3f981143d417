using System;
using System.Drawing;
using System.Windows.Forms;

namespace PlaybackEditor
{
    /// <summary>
    /// Options for a playback run: how many times the list is played, whether the recorded gaps
    /// between requests are dropped, and whether the run pauses at the first unexpected response.
    /// </summary>
    public class DialogRun : Form
    {
        private readonly NumericUpDown numTimes;
        private readonly CheckBox checkCompress;
        private readonly CheckBox checkPause;

        public DialogRun()
        {
            DialogLayout.MakeDialog(this, "Run Options", 260, 130);

            Controls.Add(new Label { Text = "Number of times:", Location = new Point(12, 14), AutoSize = true });
            numTimes = new NumericUpDown { Location = new Point(130, 12), Width = 118, Minimum = 1, Maximum = int.MaxValue, Value = 1 };
            checkCompress = new CheckBox { Text = "Compress gaps between messages", Location = new Point(12, 42), AutoSize = true };
            checkPause = new CheckBox { Text = "Pause on error", Location = new Point(12, 66), AutoSize = true };
            Controls.AddRange(new Control[] { numTimes, checkCompress, checkPause });

            DialogLayout.AddOkCancel(this, 97);
        }

        public int NumTimes
        {
            get { return (int)numTimes.Value; }
        }

        public bool CompressGaps
        {
            get { return checkCompress.Checked; }
        }

        public bool PauseOnError
        {
            get { return checkPause.Checked; }
        }
    }
}
