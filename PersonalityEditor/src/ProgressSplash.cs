using System;
using System.Drawing;
using System.Windows.Forms;

namespace PersonalityEditor
{
    /// <summary>
    /// A small progress window for work done on the UI thread: Increment advances the bar and
    /// lets the window process its events (so Cancel can be clicked).
    /// </summary>
    public class ProgressSplash : Form
    {
        private readonly ProgressBar progress;
        private readonly Label labelCurrent;

        public event EventHandler CancelPressed;

        private ProgressSplash(bool showCancel, bool showProgress, string title, int maximum)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 84);

            labelCurrent = new Label { Location = new Point(8, 8), Size = new Size(284, 16) };
            progress = new ProgressBar { Location = new Point(8, 28), Size = new Size(284, 18), Maximum = Math.Max(1, maximum), Visible = showProgress };
            Button cancel = new Button { Text = "Cancel", Location = new Point(217, 54), Visible = showCancel };
            cancel.Click += delegate
            {
                if (CancelPressed != null)
                    CancelPressed(this, EventArgs.Empty);
            };
            Controls.AddRange(new Control[] { labelCurrent, progress, cancel });
        }

        /// <summary>
        /// Creates and shows the window.
        /// </summary>
        public static ProgressSplash Show(bool pShowCancel, bool pShowProgress, string pTitle, int pMaximum)
        {
            ProgressSplash splash = new ProgressSplash(pShowCancel, pShowProgress, pTitle, pMaximum);
            splash.Show();
            Application.DoEvents();
            return splash;
        }

        /// <summary>
        /// The text shown above the bar.
        /// </summary>
        public string CurrentlyProcessing
        {
            get { return labelCurrent.Text; }
            set { labelCurrent.Text = value; }
        }

        public void Increment(int amount)
        {
            progress.Value = Math.Min(progress.Maximum, progress.Value + amount);
            Application.DoEvents();
        }
    }
}
