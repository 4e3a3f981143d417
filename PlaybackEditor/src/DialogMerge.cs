using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PlaybackEditor
{
    /// <summary>
    /// Asks for a playback file to merge into the active list, where its messages go (MergeMode)
    /// and the time offset (ms) added to them.
    /// </summary>
    public class DialogMerge : Form
    {
        private readonly TextBox textFile;
        private readonly ComboBox comboMode;
        private readonly NumericUpDown numOffset;

        public DialogMerge()
        {
            DialogLayout.MakeDialog(this, "Merge", 380, 135);

            Controls.Add(new Label { Text = "File:", Location = new Point(12, 15), AutoSize = true });
            textFile = new TextBox { Location = new Point(110, 12), Width = 180 };
            Button browse = new Button { Text = "Browse...", Location = new Point(296, 10) };
            browse.Click += Browse_Click;

            Controls.Add(new Label { Text = "Mode:", Location = new Point(12, 44), AutoSize = true });
            comboMode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 41), Width = 130 };
            foreach (MergeMode mode in Enum.GetValues(typeof(MergeMode)))
                comboMode.Items.Add(mode);
            comboMode.SelectedItem = MergeMode.Append;

            Controls.Add(new Label { Text = "Offset (ms):", Location = new Point(12, 73), AutoSize = true });
            numOffset = DialogLayout.TimeBox(new Point(110, 70), Settings.DefaultOffset);

            Controls.AddRange(new Control[] { textFile, browse, comboMode, numOffset });

            Button ok = DialogLayout.AddOkCancel(this, 102);
            ok.DialogResult = DialogResult.None;
            ok.Click += Ok_Click;
        }

        public string Filename
        {
            get { return textFile.Text; }
        }

        public MergeMode Mode
        {
            get { return (MergeMode)comboMode.SelectedItem; }
        }

        /// <summary>
        /// The offset added to the merged messages' times.
        /// </summary>
        public decimal StartTime
        {
            get { return numOffset.Value; }
        }

        private void Browse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { DefaultExt = "plb", Filter = "Playback Files (*.plb)|*.plb|All Files (*.*)|*.*" })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    textFile.Text = dlg.FileName;
            }
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            if (!File.Exists(Filename))
            {
                MessageBox.Show(this, "Please choose an existing playback file.", "Merge", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
