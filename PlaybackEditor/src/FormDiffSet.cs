using System;
using System.Drawing;
using System.Windows.Forms;

using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace PlaybackEditor
{
    /// <summary>
    /// Shows a MessageSetDiff: one row per diff entry with the left and right message side by side
    /// (changed pairs yellow, left-only red, right-only green); the fields of the selected pair are
    /// compared below it (MessageTreeDiff).
    /// </summary>
    public class FormDiffSet : Form
    {
        private static readonly Color ChangedColor = Color.LightYellow;
        private static readonly Color LeftOnlyColor = Color.MistyRose;
        private static readonly Color RightOnlyColor = Color.Honeydew;

        private readonly MessageManagement msgMgmt;
        private readonly ListView listView;
        private readonly ColumnHeader leftColumn;
        private readonly ColumnHeader rightColumn;
        private readonly Panel detailPanel;

        public FormDiffSet(MessageManagement msgMgmt, MessageSetDiff diff)
        {
            this.msgMgmt = msgMgmt;

            Text = "Diff";
            ClientSize = new Size(760, 560);
            StartPosition = FormStartPosition.CenterParent;

            listView = new ListView
            {
                Dock = DockStyle.Fill,
                View = View.Details,
                FullRowSelect = true,
                MultiSelect = false,
                HideSelection = false
            };
            listView.Columns.Add("#", 40);
            leftColumn = listView.Columns.Add("Left", 340);
            rightColumn = listView.Columns.Add("Right", 340);
            listView.SelectedIndexChanged += ListView_SelectedIndexChanged;

            detailPanel = new Panel { Dock = DockStyle.Fill };

            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            split.Panel1.Controls.Add(listView);
            split.Panel2.Controls.Add(detailPanel);
            Controls.Add(split);
            split.SplitterDistance = 300;

            Label summary = new Label { Dock = DockStyle.Bottom, Height = 20, TextAlign = ContentAlignment.MiddleLeft };
            Controls.Add(summary);

            int changes = 0;
            for (int i = 0; i < diff.Entries.Count; i++)
            {
                MessageSetDiff.Entry entry = diff.Entries[i];
                ListViewItem item = new ListViewItem((i + 1).ToString());
                item.SubItems.Add(Describe(entry.Left));
                item.SubItems.Add(Describe(entry.Right));
                item.Tag = entry;
                switch (entry.Type)
                {
                    case MessageSetDiff.DiffType.Changed:
                        item.BackColor = ChangedColor;
                        break;
                    case MessageSetDiff.DiffType.LeftOnly:
                        item.BackColor = LeftOnlyColor;
                        break;
                    case MessageSetDiff.DiffType.RightOnly:
                        item.BackColor = RightOnlyColor;
                        break;
                }
                if (entry.Type != MessageSetDiff.DiffType.Same)
                    changes++;
                listView.Items.Add(item);
            }
            summary.Text = changes == 0 ? "The lists are the same." : changes + " difference(s).";
        }

        public string LeftColumnTitle
        {
            get { return leftColumn.Text; }
            set { leftColumn.Text = value; }
        }

        public string RightColumnTitle
        {
            get { return rightColumn.Text; }
            set { rightColumn.Text = value; }
        }

        /// <summary>
        /// Time, direction, name, message ID and correlation tag of a message ("" for none).
        /// </summary>
        internal static string Describe(MessageManagement msgMgmt, MessageRecord msg)
        {
            if (msg == null)
                return "";
            MessageHeader header = msg.GetMessageHeader();
            if (header == null)
                return msg.Time + " " + (msg.Sent ? "T" : "R") + " (unreadable header)";
            string name = msgMgmt == null ? "Unknown" : msgMgmt.GetMessageName(header.MessageID);
            return string.Format("{0} {1} {2} <Type {3}> Tag {4}", msg.Time, msg.Sent ? "T" : "R", name, header.MessageID, header.CorrelationTag);
        }

        private string Describe(MessageRecord msg)
        {
            return Describe(msgMgmt, msg);
        }

        private void ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            detailPanel.Controls.Clear();
            if (listView.SelectedItems.Count == 0 || msgMgmt == null)
                return;

            MessageSetDiff.Entry entry = (MessageSetDiff.Entry)listView.SelectedItems[0].Tag;
            if (entry.Left == null || entry.Right == null)
                return;

            MessageTreeDiff treeDiff = new MessageTreeDiff { Dock = DockStyle.Fill };
            treeDiff.DiffMessages(msgMgmt, entry.Left, entry.Right);
            detailPanel.Controls.Add(treeDiff);
        }
    }
}
