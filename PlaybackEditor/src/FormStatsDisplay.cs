using System;
using System.Drawing;
using System.Windows.Forms;

namespace PlaybackEditor
{
    /// <summary>
    /// Shows a capture's session statistics in a property grid, refreshed once a second while the
    /// window is open (the capture keeps counting in the background).
    /// </summary>
    public class FormStatsDisplay : Form
    {
        private readonly PropertyGrid propertyGrid;
        private readonly Timer refreshTimer;
        private SessionStats stats;

        public FormStatsDisplay()
        {
            Text = "Statistics";
            ClientSize = new Size(320, 380);
            StartPosition = FormStartPosition.CenterParent;

            propertyGrid = new PropertyGrid
            {
                Dock = DockStyle.Fill,
                ToolbarVisible = false,
                HelpVisible = true
            };
            Controls.Add(propertyGrid);

            refreshTimer = new Timer { Interval = 1000 };
            refreshTimer.Tick += (s, e) => propertyGrid.Refresh();
        }

        public SessionStats Stats
        {
            get { return stats; }
            set
            {
                stats = value;
                propertyGrid.SelectedObject = value;
                propertyGrid.ExpandAllGridItems();
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            refreshTimer.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            refreshTimer.Stop();
            refreshTimer.Dispose();
            base.OnFormClosed(e);
        }
    }
}
