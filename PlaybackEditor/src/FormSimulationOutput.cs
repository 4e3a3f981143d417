using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Ixnedex.Host.MessageFramework;

namespace PlaybackEditor
{
    /// <summary>
    /// Follows a playback: one row per message sent with its outcome (errors in red), the status
    /// of the run, Pause/Resume and Stop. Selecting a row whose response differs compares the
    /// recorded and the received response field by field below the list.
    /// </summary>
    public class FormSimulationOutput : Form
    {
        private static readonly Color ErrorColor = Color.MistyRose;
        private static readonly Color MatchedColor = Color.Honeydew;

        private readonly MessagePlayback playback;
        private readonly MessageManagement msgMgmt;
        private readonly ListView listView;
        private readonly Panel detailPanel;
        private readonly Label statusLabel;
        private readonly Button pauseButton;
        private readonly Button stopButton;
        private int resultsShown;

        public FormSimulationOutput(MessagePlayback playback, IMessageSet messageSet)
        {
            this.playback = playback;
            this.msgMgmt = messageSet == null ? null : new MessageManagement(messageSet);

            Text = "Playback - " + playback.Name;
            ClientSize = new Size(700, 520);
            StartPosition = FormStartPosition.CenterParent;

            listView = new ListView
            {
                Dock = DockStyle.Fill,
                View = View.Details,
                FullRowSelect = true,
                MultiSelect = false,
                HideSelection = false
            };
            listView.Columns.Add("Run", 40);
            listView.Columns.Add("#", 40);
            listView.Columns.Add("Request", 380);
            listView.Columns.Add("Result", 200);
            listView.SelectedIndexChanged += ListView_SelectedIndexChanged;

            detailPanel = new Panel { Dock = DockStyle.Fill };
            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            split.Panel1.Controls.Add(listView);
            split.Panel2.Controls.Add(detailPanel);
            Controls.Add(split);
            split.SplitterDistance = 300;

            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 34 };
            statusLabel = new Label { Location = new Point(8, 10), AutoSize = true };
            pauseButton = new Button { Text = "Pause", Anchor = AnchorStyles.Top | AnchorStyles.Right };
            stopButton = new Button { Text = "Stop", Anchor = AnchorStyles.Top | AnchorStyles.Right };
            stopButton.Location = new Point(bottom.ClientSize.Width - stopButton.Width - 8, 5);
            pauseButton.Location = new Point(stopButton.Left - pauseButton.Width - 6, 5);
            pauseButton.Click += PauseButton_Click;
            stopButton.Click += (s, e) => playback.Stop();
            bottom.Controls.AddRange(new Control[] { statusLabel, pauseButton, stopButton });
            Controls.Add(bottom);

            playback.Progress += Playback_Progress;
            UpdateView(new PlaybackEventArgs(0, 0, playback.Status));
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            playback.Progress -= Playback_Progress;
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Called on the playback thread: the view is updated on the form's thread.
        /// </summary>
        private void Playback_Progress(PlaybackEventArgs pbe)
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
            {
                if (IsHandleCreated)
                    BeginInvoke(new Action<PlaybackEventArgs>(UpdateView), pbe);
            }
            else
                UpdateView(pbe);
        }

        private void UpdateView(PlaybackEventArgs pbe)
        {
            List<MessagePlayback.Result> results = playback.GetResults();
            for (; resultsShown < results.Count; resultsShown++)
                listView.Items.Add(CreateItem(results[resultsShown]));

            string status = pbe.Status.ToString();
            if (pbe.Iteration > 0)
                status += string.Format(" (run {0} of {1}, message {2} of {3})", pbe.Iteration, playback.TimesToRun, pbe.MessageNumber, playback.Steps.Count);
            if (playback.Error != null)
                status += ": " + playback.Error;
            statusLabel.Text = status;

            pauseButton.Text = pbe.Status == PlaybackStatus.Paused ? "Resume" : "Pause";
            pauseButton.Enabled = stopButton.Enabled = playback.IsRunning;
        }

        private ListViewItem CreateItem(MessagePlayback.Result result)
        {
            ListViewItem item = new ListViewItem(result.Iteration.ToString());
            item.SubItems.Add(result.MessageNumber.ToString());
            item.SubItems.Add(FormDiffSet.Describe(msgMgmt, result.Step.Request));
            item.SubItems.Add(DescribeOutcome(result));
            item.Tag = result;
            if (result.IsError)
                item.BackColor = ErrorColor;
            else if (result.Outcome == MessagePlayback.Outcome.Matched)
                item.BackColor = MatchedColor;
            return item;
        }

        private static string DescribeOutcome(MessagePlayback.Result result)
        {
            switch (result.Outcome)
            {
                case MessagePlayback.Outcome.Matched:
                    return "Response matched";
                case MessagePlayback.Outcome.Mismatched:
                    return "Response differs";
                case MessagePlayback.Outcome.NoResponse:
                    return "No response";
                case MessagePlayback.Outcome.NotCompared:
                    return result.Response == null ? "Sent (no response)" : "Sent (response not recorded)";
                default:
                    return "Error: " + result.Error;
            }
        }

        private void PauseButton_Click(object sender, EventArgs e)
        {
            if (playback.Status == PlaybackStatus.Paused)
                playback.Resume();
            else
                playback.Pause();
        }

        private void ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            detailPanel.Controls.Clear();
            if (listView.SelectedItems.Count == 0 || msgMgmt == null)
                return;

            MessagePlayback.Result result = (MessagePlayback.Result)listView.SelectedItems[0].Tag;
            if (result.Step.ExpectedResponse == null || result.Response == null)
                return;

            MessageTreeDiff treeDiff = new MessageTreeDiff { Dock = DockStyle.Fill };
            treeDiff.DiffMessages(msgMgmt, result.Step.ExpectedResponse, result.Response);
            detailPanel.Controls.Add(treeDiff);
        }
    }
}
